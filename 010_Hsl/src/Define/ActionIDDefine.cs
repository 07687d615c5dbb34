namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class ActionIDDefine
    {
        public const int HSL_ACTION_DELETE_CUSTOMSHOW = 1;
        public const int HSL_ACTION_DUPLICATE_CUSTOMSHOW = 2;
    }
}
