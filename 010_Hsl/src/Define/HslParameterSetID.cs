namespace Hsl.Define
{
    /// <summary>
    /// Ids of the engine's parameter sets and items that the toolbar updaters read.
    /// </summary>
    public static class HslParameterSetID
    {
        public const int RVA_stPP_LIST3DS_ANIMATIONLIST = 1;
    }
}
