/*
 * Turns a color chosen in a color picker into a fill parameter set that sets a hatch brush's
 * foreground color. The base is constructed with HSL_PROPERTY_NONE as its frame property.
 */
using HncParameterSetModule;
using Hnc.Office.Util;

namespace Hsl.Actor.Shape
{
    class HatchForegroundColorListActor : HslColorPickerActor
    {
        public HatchForegroundColorListActor()
            :base(Hsl.Define.HslDef.HslFrameProperty.HSL_PROPERTY_NONE)
        {
         
        }

        protected override HncParameterSet OnToParameterSet(Hnc.Controls.Widgets.ColorInfo colorInfo)
        {
            // A null color yields null instead of a parameter set.
            if(colorInfo == null)
            {
                return null;
            }
            HncParameterSet fillParamSet = new HncParameterSet(SetId);
            HncParameterSet patternParamSet = new HncParameterSet((int)SkDef.HSL_SET_HATCH_BRUSH);
            HncParameterSet colrParamSet = Hnc.Office.Util.ParameterSetUtil.ToColorParameterSet(colorInfo);
            patternParamSet.SetItemSet((int)SkDef.HSL_PROPERTY_BRUSH_HATCH_FORE_COLOR, colrParamSet);

            // The color set sits under the hatch fore-color property and the hatch set under key
            // 40965, with brush type texture. The two inner sets are disposed once attached, and
            // only the fill set is returned.
            fillParamSet.SetUInt((int)SkDef.HSL_PROPERTY_FILL_BRUSH_TYPE, 6, (int)SkDef.HSLENUM_BRUSH_TEXTURE);
            fillParamSet.SetItemSet(40965, patternParamSet);

            colrParamSet.Dispose(); colrParamSet = null;
            patternParamSet.Dispose(); patternParamSet = null;

            return fillParamSet;
        }
    }
}
