/*
 * Builds a line parameter set that sets the alpha of an outline's solid brush from the control
 * value divided by 100, so 80 becomes 0.8. The solid brush set goes under key 40963 in a fill set
 * with the fixed HSL_SET_FILL id and solid brush type. That fill set becomes the pen content of a
 * set created with SetId, and only this outer set is returned.
 */
using System;
using HncParameterSetModule;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Util;

namespace Hsl.Actor.Shape
{
    class OutlineSolidBrushActor : HslNumberEditableActor
    {

        protected override HncParameterSetModule.HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet fillParamSet = new HncParameterSet((int)SkDef.HSL_SET_FILL);
            HncParameterSet brushParamSet = new HncParameterSet((int)SkDef.HSL_SET_SOLID_BRUSH);
            brushParamSet.SetFloat((int)SkDef.HSL_PROPERTY_BRUSH_SOLID_ALPHA, 10, Convert.ToSingle(value / 100.0));
            fillParamSet.SetItemSet(40963, brushParamSet);
            fillParamSet.SetUInt((int)SkDef.HSL_PROPERTY_FILL_BRUSH_TYPE, 6, (int)SkDef.HSLENUM_BRUSH_SOLID);

            HncParameterSet lineSet = new HncParameterSet(SetId);
            lineSet.SetItemSet((int)SkDef.HSL_PROPERTY_LINE_PEN_CONTENT, fillParamSet);
            brushParamSet.Dispose(); brushParamSet = null;
            fillParamSet.Dispose();fillParamSet  = null;
            return lineSet;
        }
    }
}
