/*
 * Builds a line parameter set that sets the shade angle of an outline's gradient brush from the
 * control value, unscaled. A gradient brush set is nested under key 40964 in a fill set with the
 * fixed HSL_SET_FILL id and brush type VARY. That fill set becomes the pen content of a set
 * created with SetId.
 */
using HncParameterSetModule;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Util;
using Hsl.Define;

namespace Hsl.Actor.Shape
{
    class OutlineGradientBrushAngleActor : HslNumberEditableActor
    {

        protected override HncParameterSetModule.HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet fillParamSet = new HncParameterSet((int)SkDef.HSL_SET_FILL);
            HncParameterSet brushParamSet = new HncParameterSet((int)SkDef.HSL_SET_GRADIENT_BRUSH);
            brushParamSet.SetFloat((int)SkDef.HSL_PROPERTY_BRUSH_GRADIENT_SHADE_ANGLE, 10, (float)value);
            fillParamSet.SetItemSet(40964, brushParamSet);
            fillParamSet.SetUInt((int)SkDef.HSL_PROPERTY_FILL_BRUSH_TYPE, 6, (int)SkDef.HSLENUM_BRUSH_VARY);

            HncParameterSet lineSet = new HncParameterSet(SetId);
            lineSet.SetItemSet((int)SkDef.HSL_PROPERTY_LINE_PEN_CONTENT, fillParamSet);
            // Both inner sets are disposed once nested, so only the outer line set is returned.
            brushParamSet.Dispose(); brushParamSet = null;
            fillParamSet.Dispose(); fillParamSet = null;
            return lineSet;
        }
    }
}
