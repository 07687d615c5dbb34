/*
 * Builds a fill parameter set that sets a gradient brush's shade angle to the control value, cast
 * to float without scaling, so 45 stays 45. The gradient set is nested under key 40964 and the
 * brush type is set to VARY. Only the outer set is returned.
 */
using HncParameterSetModule;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Util;
using Hsl.Define;
namespace Hsl.Actor.Shape
{
    class GradientBrushAngleActor : HslNumberEditableActor
    {

        protected override HncParameterSetModule.HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet fillParamSet = new HncParameterSet(SetId);

            HncParameterSet brushParamSet = new HncParameterSet((int)SkDef.HSL_SET_GRADIENT_BRUSH);
            brushParamSet.SetFloat((int)SkDef.HSL_PROPERTY_BRUSH_GRADIENT_SHADE_ANGLE, 10, (float)value);
            fillParamSet.SetItemSet(40964, brushParamSet);
            fillParamSet.SetUInt((int)SkDef.HSL_PROPERTY_FILL_BRUSH_TYPE, 6, (int)SkDef.HSLENUM_BRUSH_VARY);
            brushParamSet.Dispose(); brushParamSet = null;
            return fillParamSet;
        }
    }
}
