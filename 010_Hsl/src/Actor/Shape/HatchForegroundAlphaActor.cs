/*
 * Builds a fill parameter set that sets a hatch brush's foreground alpha from the control value
 * divided by 100, so 40 becomes 0.4. The hatch set is nested under key 40965 and the brush type is
 * set to texture. Only the outer set is returned.
 */
using System;
using HncParameterSetModule;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Util;

namespace Hsl.Actor.Shape
{
    class HatchForegroundAlphaActor : HslNumberEditableActor
    {
        protected override HncParameterSetModule.HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet fillParamSet = new HncParameterSet(SetId);

            HncParameterSet patternParamSet = new HncParameterSet((int)SkDef.HSL_SET_HATCH_BRUSH);
            patternParamSet.SetFloat((int)SkDef.HSL_PROPERTY_BRUSH_HATCH_FORE_ALPHA, 10, Convert.ToSingle(value / 100.0));
            fillParamSet.SetItemSet(40965, patternParamSet);
            fillParamSet.SetUInt((int)SkDef.HSL_PROPERTY_FILL_BRUSH_TYPE, 6, (int)SkDef.HSLENUM_BRUSH_TEXTURE);
            patternParamSet.Dispose(); patternParamSet = null;
            return fillParamSet;
        }
    }
}
