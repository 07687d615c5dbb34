namespace Hslcom.Define
{
    /// <summary>
    /// Action ids of the office com layer that the animation commands run.
    /// </summary>
    public static class HOffice
    {
        public const int HOC_ACTIONID_ANIMATION_EFFECTPARAM = 0x7400;
    }
}
