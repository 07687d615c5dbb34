namespace Hsl.Define
{
    /// <summary>
    /// Ids of the engine's parameter sets and items that the toolbar updaters read.
    /// </summary>
    public static class HslParameterID
    {
        public const int HSLPRM_ANIMATIONITEM_SHAPEINDEX = 1;
        public const int HSLPRM_TIMENODEINFO_SHAPELIST_ANIMATECOLOR = 2;
        public const int HSLPRM_TIMENODEINFO_SHAPELIST_ANIMATECOLOR_BASICANIMATIONTYPE = 3;
        public const int HSLPRM_ANIMATION_ISREVERSEMOTION = 4;
        public const int HSLPRM_TIMENODEINFO_SHAPELIST_ANIMATECOLOR_SCRIPTTYPE = 5;
        public const int HSLPRM_TIMENODEINFO_SHAPELIST_ANIMATECOLOR_PARAMS3 = 6;
        public const int HSLPRM_TIMENODEINFO_PARAMS3 = 7;
        public const int HSLPRM_TIMENODEINFO_ANIMATECOLOR_ORGANIMATEPATHWIDTH = 8;
        public const int HSLPRM_TIMENODEINFO_ANIMATECOLOR_ORGANIMATEPATHHEIGHT = 9;
    }
}
