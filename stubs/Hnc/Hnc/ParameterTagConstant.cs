// Stand-in for the vendor Hnc.ParameterTagConstant: ids exchanged with the engine as ints.
namespace Hnc
{
    public static class ParameterTagConstant
    {
        public const int CONST_SN_ATT = 1;
        public const int CONST_SN_COMMUNICATE = 2;
        public const int CONST_SN_DIALOG = 3;
        public const int CONST_SN_FILEPATH = 4;
    }
}
