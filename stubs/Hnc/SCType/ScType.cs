// Stand-in for the native module SCType: the ScType ids the engine exchanges as ints.
namespace SCType
{
    public static class ScType
    {
        public const int SC_TYPE_FLOAT_SP = 1;
    }
}
