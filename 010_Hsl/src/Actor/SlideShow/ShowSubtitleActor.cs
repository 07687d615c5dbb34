/*
 * Controls slide show subtitles. Two toggle actors rely entirely on HslActor. Two set the overlay
 * direction to bottom or top, and two ask for a smaller or larger subtitle text size. Each of the
 * last four creates a set when none is passed (714 for position, 715 for text size), writes one
 * INT32 value and hands the set to the base execute.
 */
using Hnc.Office.Dlg;
using Hnc.Office.Util;
using Hsl.Actor;
using HslDef = Hsl.Define.HslDef;
namespace Hsl.Actor.SlideShow
{
    // 자막 시작 On/Off 상태 변경
    internal class ShowSubtitleStartupChangeActor : HslActor
    {
    }
    // 자막 표시 On/Off 상태 변경
    internal class ShowSubtitleVisibleChangeActor : HslActor
    {
    }
    
    // 자막 표시 위치 - 하단
    internal class ShowSubtitlePosOverlayBottomActor : HslActor
    {
        protected override bool OnExecute(HncParameterSetModule.HncParameterSet set)
        {
            // A set that is passed in is changed in place; only a missing set is replaced by a new
            // one with id 714.
            if (set == null)
                set = new HncParameterSetModule.HncParameterSet(714);
            set.SetInt((int)ParameterId.VIEW_SUBTITLE_OVERLAY_DIRECTION, HslAppModule.ParameterType.INT32, (int)HslDef.SUBTITLE_OVERLAY_DIRECTION.DOWN);
            return base.OnExecute(set);
        }
    }

    // 자막 표시 위치 - 상단
    internal class ShowSubtitlePosOverlayTopActor : HslActor
    {
        protected override bool OnExecute(HncParameterSetModule.HncParameterSet set)
        {
            // Same as the bottom actor, except that UP is written.
            if (set == null)
                set = new HncParameterSetModule.HncParameterSet(714);
            set.SetInt((int)ParameterId.VIEW_SUBTITLE_OVERLAY_DIRECTION, HslAppModule.ParameterType.INT32, (int)HslDef.SUBTITLE_OVERLAY_DIRECTION.UP);
            return base.OnExecute(set);
        }
    }

    // 자막 글자 크기 축소
    internal class ShowSubtitleTextSizeDecreaseActor : HslActor
    {
        protected override bool OnExecute(HncParameterSetModule.HncParameterSet set)
        {
            if (set == null)
                set = new HncParameterSetModule.HncParameterSet(715);
            // The size change is sent as the ELEMENT_PROPERTY_ID item set to DECREASE, using the
            // HncParameterSetModule id rather than the local ParameterId used for direction.
            set.SetInt((int)HncParameterSetModule.ParameterId.ELEMENT_PROPERTY_ID, HslAppModule.ParameterType.INT32, (int)HslDef.SUBTITLE_TEXT_SIZE_PROPERTY.DECREASE);
            return base.OnExecute(set);
        }
    }

    // 자막 글자 크기 확대
    internal class ShowSubtitleTextSizeIncreaseActor : HslActor
    {
        protected override bool OnExecute(HncParameterSetModule.HncParameterSet set)
        {
            if (set == null)
                set = new HncParameterSetModule.HncParameterSet(715);
            // Same as the decrease actor, except that INCREASE is sent.
            set.SetInt((int)HncParameterSetModule.ParameterId.ELEMENT_PROPERTY_ID, HslAppModule.ParameterType.INT32, (int)HslDef.SUBTITLE_TEXT_SIZE_PROPERTY.INCREASE);
            return base.OnExecute(set);
        }
    }
}
