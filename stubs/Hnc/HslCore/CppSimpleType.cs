// Stand-in for the native module HslCore: the CppSimpleType ids the engine exchanges as ints.
namespace HslCore
{
    public static class CppSimpleType
    {
        public const int CppBoolean = 1;
        public const int CppUint16 = 2;
        public const int CppUnsignedInt = 3;
        public const int CppUnsignedLongLong = 4;
    }
}
