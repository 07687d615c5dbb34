namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class ActionSetID
    {
        public const int ID_ACTION_SAVE_A_COPY = 1;
    }
}
