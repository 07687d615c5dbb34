/*
 * Defines list actors for picture adjustment presets. Each one derives from a selectable list base
 * and either only picks the ParameterType its base uses or maps the chosen list index to an action
 * id and a parameter set. The art effect list reserves index 0 for an emergency stop action and
 * shifts the other indices down by one before storing them. The repaint list splits its flat index
 * into two groups at index 7, so the base class can build the set per group.
 */
using Hsl.Actor;

namespace Hsl.Actor.Picture
{
    // 그림 예술 효과 리스트
    internal class PictureArtEffectPresetListActor : PictureArtEffectListActor
    {
        /// <summary>
        /// Index -1 gives -1 as the action id and index 0 gives the emergency stop action. Every
        /// other index falls back to the ActionId property, so only the parameter set tells those
        /// items apart.
        /// </summary>
        protected override int OnGetActionId(int groupIndex, int itemIndex)
        {
            if( -1 == itemIndex )
            {
                return -1;
            }
            if (0 == itemIndex)
            {
                // 적용한 긴급 끄기
                return (int)HslModule.Define.ActionId.PICTURE_EFFECT_PREMIUM_EMERGENCY_STOP;
            }
            return ActionId;
        }
        protected override HncParameterSetModule.HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            // Item 0 is the emergency stop and carries no parameter set.
            if (0 == itemIndex)
            {
                return null;
            }
            // Shifts past the reserved item, so list item 3 is stored as effect index 2.
            itemIndex--;
            var set = new HncParameterSetModule.HncParameterSet(SetId);
            set.SetUInt((int)ParameterId.ELEMENT_STYLE_ARTIST_EFFECT_INDEX, HslAppModule.ParameterType.TYPE, itemIndex);
            return set;
        }
    }
    // 그림 선명도 / 부드럽게 리스트
    internal class PictureSharpenSoftenPresetListActor : HslSelectEditableActor
    {
        public PictureSharpenSoftenPresetListActor() : base()
        {
            ParameterType = HslAppModule.ParameterType.STEP_INT32F;
        }
    }
    // 그림 밝기 리스트
    internal class PictureLuminancePresetListActor : HslSelectEditableActor
    {
        public PictureLuminancePresetListActor() : base()
        {
            ParameterType = HslAppModule.ParameterType.INTEGER;
        }
    }
    // 그림 채도 리스트
    internal class PictureSaturationPresetListActor : HslSelectEditableActor
    {
        public PictureSaturationPresetListActor() : base()
        {
            ParameterType = HslAppModule.ParameterType.SATURATION;
        }
    }
    // 그림 색조 리스트
    internal class PictureColorTemperaturePresetListActor : HslSelectEditableActor
    {
        public PictureColorTemperaturePresetListActor() : base()
        {
            ParameterType = HslAppModule.ParameterType.COLOR_TEMPERATURE;
        }
    }
    // 그림 다시 칠하기 리스트
    internal class PictureRepaintPresetListActor : HslSelectEditableActor
    {
        public PictureRepaintPresetListActor() : base()
        {
            ParameterType = HslAppModule.ParameterType.INT32F;
        }
        /// <summary>
        /// Items 4, 5 and 6 share the color change action. Anything from 7 up, or below 0, gets
        /// PICTURE_DEC. OnGetParameterSet splits the same indices at 7.
        /// </summary>
        protected override int OnGetActionId(int groupIndex, int itemIndex)
        {
            switch( itemIndex )
            { 
                case 0 : return (int)HslModule.Define.ActionId.PICTURE_GRAY;
                case 1 : return (int)HslModule.Define.ActionId.PICTURE_SEPIA;
                case 2 : return (int)HslModule.Define.ActionId.PICTURE_BLACK_AND_WHITE;
                case 3 : return (int)HslModule.Define.ActionId.PICTURE_WASH_OUT;
                case 4 : return (int)HslModule.Define.ActionId.PICTURE_COLOR_CHANGE;
                case 5 : return (int)HslModule.Define.ActionId.PICTURE_COLOR_CHANGE;
                case 6 : return (int)HslModule.Define.ActionId.PICTURE_COLOR_CHANGE;
                default : return (int)HslModule.Define.ActionId.PICTURE_DEC;
            }
        }
        protected override HncParameterSetModule.HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            // Indices 0 to 6 form group 0 unchanged. Index 7 and above become group 1 counted from
            // zero, so item 9 is passed on as group 1, item 2.
            if(0 <= itemIndex && itemIndex < 7)
            {
                groupIndex = 0;
            }
            else
            {
                groupIndex = 1;
                itemIndex -= 7;
            }
            return base.OnGetParameterSet(groupIndex, itemIndex);
        }
    }

}
