/*
 * Builds a fill parameter set that sets a solid brush's alpha from the control value divided by
 * 100, so 70 becomes 0.7. The solid brush set goes under key 40963 and the brush type is set to
 * solid. Only the outer fill set is returned.
 */
using System;
using HncParameterSetModule;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Util;

namespace Hsl.Actor.Shape
{
    class SolidBrushActor : HslNumberEditableActor
    {

        protected override HncParameterSetModule.HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet fillParamSet = new HncParameterSet(SetId);

            HncParameterSet brushParamSet = new HncParameterSet((int)SkDef.HSL_SET_SOLID_BRUSH);
            brushParamSet.SetFloat((int)SkDef.HSL_PROPERTY_BRUSH_SOLID_ALPHA, 10, System.Convert .ToSingle( value/100.0));
            fillParamSet.SetItemSet(40963, brushParamSet);
            fillParamSet.SetUInt((int)SkDef.HSL_PROPERTY_FILL_BRUSH_TYPE, 6, (int)SkDef.HSLENUM_BRUSH_SOLID);
            brushParamSet.Dispose(); brushParamSet = null;
            return fillParamSet;
        }
    }
}
