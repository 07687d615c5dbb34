// Stand-in for the vendor parameter-set module's DefaultParameter (item ids of its parameter sets).
namespace HncParameterSetModule
{
    public static class DefaultParameter
    {
        public const int PENBRUSH = 1;
        public const int PENFILL = 2;
        public const int BRUSH = 3;
        public const int DASHNUM = 4;
        public const int PENWIDTH = 5;
        public const int CAPSTYLE = 6;
        public const int LINEJOIN = 7;
        public const int COMPOUNDLINE = 8;
        public const int NOFILL = 9;
        public const int TYPE = 10;
        public const int GRADBRUSH = 11;
        public const int HATCHBRUSH = 12;
    }
}
