namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class HslParameterCode
    {
        public static class HslParameterSetItemType
        {
            public const int HncParameterSetItemType_UInt = 1;
        }
    }
}
