namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class SaveParameterItem
    {
        public const int RunAsLocalFile = 1;
        public const int SourceFileName = 2;
    }
}
