// Stand-in for the vendor parameter-set module's AdvancedParameter (item ids of its parameter sets).
namespace HncParameterSetModule
{
    public static class AdvancedParameter
    {
        public const int SOLIDBRUSH = 1;
        public const int SOLIDCOLOR = 2;
    }
}
