namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class HslActionDef
    {
        public const int HSL_ACTION_CALL_INSERTPICTURE = 1;
        public const int HSL_ACTION_SELECTSELECTIONITEM = 2;
    }
}
