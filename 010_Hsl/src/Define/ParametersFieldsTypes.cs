namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class ParametersFieldsTypes
    {
        public const int SLIDESHOW_INT_TYPE = 1;
    }
}
