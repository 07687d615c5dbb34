namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class CommonCtrlID
    {
        public const int ID_SET_GET_SLIDE_SIZE = 1;
    }
}
