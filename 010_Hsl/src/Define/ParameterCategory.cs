namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class ParameterCategory
    {
        public const int _TabIndex = 0;
    }
}
