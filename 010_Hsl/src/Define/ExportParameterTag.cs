namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class ExportParameterTag
    {
        public const int CONST_SN_TYPE = 1;
    }
}
