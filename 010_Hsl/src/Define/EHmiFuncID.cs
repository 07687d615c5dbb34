namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class EHmiFuncID
    {
        public const int func_SetShapeHeightRatio = 1;
        public const int func_SetShapeLineStyleOfSolid = 2;
        public const int func_SetShapeWidthRatio = 3;
    }
}
