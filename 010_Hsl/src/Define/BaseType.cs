namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class BaseType
    {
        public const int BASE_TYPE_ENUM = 1;
        public const int BASE_TYPE_FLOAT = 2;
    }
}
