namespace Hsl.Define
{
    /// <summary>
    /// Animation parameter ids the command actors exchange with the engine and the effect dialog.
    /// </summary>
    public static partial class HslAnimationDef
    {
        public const int ANI_PARAM_EFFECTSCHEME_BASE_DIRECTION = 1;
        public const int ANI_PARAM_EFFECTSCHEME_BASE_SPIN_TYPE = 2;
        public const int ANI_PARAM_EFFECTSCHEME_BASE_TYPE = 3;
        public const int ANI_PARAM_EFFECTSCHEME_COLORS = 4;
        public const int ANI_PARAM_EFFECTSCHEME_DECOLORS = 5;
        public const int ANI_PARAM_EFFECTSCHEME_DEVALUE = 6;
        public const int ANI_PARAM_EFFECTSCHEME_FROM_COLOR = 7;
        public const int ANI_PARAM_EFFECTSCHEME_FROM_SIZE = 8;
        public const int ANI_PARAM_EFFECTSCHEME_FROM_WEIGHT = 9;
        public const int ANI_PARAM_EFFECTSCHEME_INCREASE_DIRECTION = 10;
        public const int ANI_PARAM_EFFECTSCHEME_INCREASE_RATE = 11;
        public const int ANI_PARAM_EFFECTSCHEME_INCREASE_SIZE = 12;
        public const int ANI_PARAM_EFFECTSCHEME_PATH = 13;
        public const int ANI_PARAM_EFFECTSCHEME_SOUND_INDEX = 14;
        public const int ANI_PARAM_EFFECTSCHEME_SOUND_PATH_SOUNDFILE = 15;
        public const int ANI_PARAM_EFFECTSCHEME_SOUND_PATH_TYPE = 16;
        public const int ANI_PARAM_EFFECTSCHEME_SPIN_DEGREE = 17;
        public const int ANI_PARAM_EFFECTSCHEME_SPIN_DIRECTION = 18;
        public const int ANI_PARAM_EFFECTSCHEME_TARGET = 19;
        public const int ANI_PARAM_EFFECT_AUDIOPLAY = 20;
        public const int ANI_PARAM_EFFECT_AUDIOPLAY_TYPE = 21;
        public const int ANI_PARAM_EFFECT_AUDIOPLAY_VOLUME = 22;
        public const int ANI_PARAM_EFFECT_GENERAL_SPEED = 23;
        public const int ANI_PARAM_EFFECT_GENERAL_STOP_PREVIOUS = 24;
        public const int ANI_PARAM_EFFECT_SCHEME = 25;
        public const int ANI_PARAM_EFFECT_TEXT_ANIMATION = 26;
        public const int ANI_PARAM_EFFECT_TIMING = 27;
        public const int ANI_PARAM_EFFECT_TIMING_AUTOMATICALLY_REVERSE = 28;
        public const int ANI_PARAM_EFFECT_TIMING_DELAY = 29;
        public const int ANI_PARAM_EFFECT_TIMING_DURATION = 30;
        public const int ANI_PARAM_EFFECT_TIMING_REPEATCOUNT = 31;
        public const int ANI_PARAM_EFFECT_TIMING_TRIGGERTYPE = 32;
        public const int ANI_PARAM_TIMING_DELAY = 33;
        public const int ANI_PARAM_TIMING_DURATION = 34;
        public const int ANI_PARAM_TIMING_ID_HIDE_WHEN_NEXT = 35;
        public const int ANI_PARAM_TIMING_INDEX_HIDE_WHEN_NEXT = 36;
        public const int ANI_PARAM_TIMING_IS_AUTOMATIC = 37;
        public const int ANI_PARAM_TIMING_NUMBER_HIDE_WHEN_STOPPED = 38;
        public const int ANI_PARAM_TIMING_REACONFIGZEAPPLY = 39;
        public const int ANI_PARAM_TIMING_REPEATCOUNT = 40;
        public const int ANI_PARAM_TIMING_STOP_WHEN_PRESENTATION_ENDED = 41;
        public const int ANI_PARAM_TIMING_TRIGGERTYPE = 42;
        public const int ANI_TYPE_TIMING_START_BY_AFTER_PREV = 43;
        public const int ANI_TYPE_TIMING_START_BY_CLICK = 44;
        public const int ANI_TYPE_TIMING_START_BY_WITH_PREV = 45;
        public const int ATTR_PARAM_ANIMATION_EFFECT_AUDIOPLAY = 46;
        public const int ATTR_PARAM_ANIMATION_EFFECT_SCHEME = 47;
        public const int ATTR_PARAM_ANIMATION_EFFECT_SCHEME_SOUND = 48;
        public const int ATTR_PARAM_ANIMATION_EFFECT_TEXT_ANIMATION = 49;
        public const int ATTR_PARAM_ANIMATION_EFFECT_TIMING = 50;
        public static class DefEffectConfigDlgParamId
        {
            public const int DLG_PARAM_EFFECTCONFIG_AUDIOPLAY_AUDIOTIMELEN = 1;
            public const int DLG_PARAM_EFFECTCONFIG_AUDIOPLAY_AUDIOTYPE = 2;
            public const int DLG_PARAM_EFFECTCONFIG_AUDIOPLAY_TYPE = 3;
            public const int DLG_PARAM_EFFECTCONFIG_AUDIOPLAY_VOLUME = 4;
            public const int DLG_PARAM_EFFECTCONFIG_BASE_AUTORESTART = 5;
            public const int DLG_PARAM_EFFECTCONFIG_BASE_AUTOREVERSE = 6;
            public const int DLG_PARAM_EFFECTCONFIG_BASE_DELAY = 7;
            public const int DLG_PARAM_EFFECTCONFIG_BASE_REPEAT = 8;
            public const int DLG_PARAM_EFFECTCONFIG_BASE_SPEED = 9;
            public const int DLG_PARAM_EFFECTCONFIG_BASE_START = 10;
            public const int DLG_PARAM_EFFECTCONFIG_BASE_TABINDEX = 11;
            public const int DLG_PARAM_EFFECTCONFIG_BASE_TEXTANIMATION_APPLY = 12;
            public const int DLG_PARAM_EFFECTCONFIG_BASE_TIME = 13;
            public const int DLG_PARAM_EFFECTCONFIG_BASE_USESOUND = 14;
            public const int DLG_PARAM_EFFECTCONFIG_EFFECT_COLOR_COLORSET = 15;
            public const int DLG_PARAM_EFFECTCONFIG_EFFECT_DELICOLOR_COLORSET = 16;
            public const int DLG_PARAM_EFFECTCONFIG_EFFECT_DIRECTION = 17;
            public const int DLG_PARAM_EFFECTCONFIG_EFFECT_GROW_GROWDIRECTION = 18;
            public const int DLG_PARAM_EFFECTCONFIG_EFFECT_GROW_GROWPERCENTPT = 19;
            public const int DLG_PARAM_EFFECTCONFIG_EFFECT_GROW_GROWPERCENTSIZE = 20;
            public const int DLG_PARAM_EFFECTCONFIG_EFFECT_OTHER_OTHERSCHEME = 21;
            public const int DLG_PARAM_EFFECTCONFIG_EFFECT_SIZE_SIZEPERCENT = 22;
            public const int DLG_PARAM_EFFECTCONFIG_EFFECT_SOUND_LOCALSOUNDTYPE = 23;
            public const int DLG_PARAM_EFFECTCONFIG_EFFECT_SOUND_PATH = 24;
            public const int DLG_PARAM_EFFECTCONFIG_EFFECT_SOUND_SOUNDFILE = 25;
            public const int DLG_PARAM_EFFECTCONFIG_EFFECT_SPIN_SPINDEGREE = 26;
            public const int DLG_PARAM_EFFECTCONFIG_EFFECT_SPIN_SPINDIRECTION = 27;
            public const int DLG_PARAM_EFFECTCONFIG_EFFECT_SPIN_SPINTYPE = 28;
            public const int DLG_PARAM_EFFECTCONFIG_EFFECT_TYPE = 29;
            public const int DLG_PARAM_EFFECTCONFIG_EFFECT_UNDERLINE_COLORSET = 30;
            public const int DLG_PARAM_EFFECTCONFIG_TIMING_DELAY = 31;
            public const int DLG_PARAM_EFFECTCONFIG_TIMING_DURATION = 32;
            public const int DLG_PARAM_EFFECTCONFIG_TIMING_HIDEWHENNEXT = 33;
            public const int DLG_PARAM_EFFECTCONFIG_TIMING_HIDEWHENNEXT_SHAPEINDEX = 34;
            public const int DLG_PARAM_EFFECTCONFIG_TIMING_HIDEWHENNEXT_SHAPEINDEX_INFO = 35;
            public const int DLG_PARAM_EFFECTCONFIG_TIMING_HIDEWHENSTOP = 36;
            public const int DLG_PARAM_EFFECTCONFIG_TIMING_REAPPLY = 37;
            public const int DLG_PARAM_EFFECTCONFIG_TIMING_REPEATCOUNT = 38;
            public const int DLG_PARAM_EFFECTCONFIG_TIMING_REWIND = 39;
            public const int DLG_PARAM_EFFECTCONFIG_TIMING_START = 40;
            public const int DLG_PARAM_EFFECTCONFIG_TIMING_STOPWHENPRESENTATIONENDED = 41;
        }
        public const int HOC_ACTIONID_ANIMATION_EFFECTPAIN_MOVE_CLOSE = 51;
        public const int HOC_ACTIONID_ANIMATION_EFFECTPAIN_MOVE_DELINEATE_CLOSE = 52;
        public const int HOC_ACTIONID_ANIMATION_EFFECTPAIN_MOVE_FILP_PATH = 53;
    }
}
