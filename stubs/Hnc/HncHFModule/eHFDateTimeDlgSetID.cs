// Stand-in for the native module HncHFModule: the eHFDateTimeDlgSetID ids the engine exchanges as ints.
namespace HncHFModule
{
    public static class eHFDateTimeDlgSetID
    {
        public const int HF_DATETIME_CALENDAR = 1;
        public const int HF_DATETIME_CONTROL_TYPE = 2;
        public const int HF_DATETIME_FORMAT_INDEX = 3;
        public const int HF_DATETIME_LANGUAGE = 4;
    }
}
