// Stand-in for the vendor framework's CoreDefine: ids it exchanges with the engine as ints.
public static class CoreDefine
{
    public static class ParameterSetId
    {
        public const int UIFile = 1;
    }
    public static class ParameterSetItemId
    {
        public const int FilePath = 1;
        public const int ParameterName = 2;
    }
    public static class TALRETEC_RET
    {
        public const int TALRETEC_RET_FALSE = 1;
        public const int TALRETEC_RET_TRUE = 2;
    }
}
