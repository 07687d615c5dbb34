using TalretecParameterSetModule;
using Talretec.Controls;
using Talretec.Controls.Widgets;
using Talretec.Office.Util;
using Hsl.Define.Properties;
using Hsl.Define.Shape;
using Hsl.Define;
using Talretec.Office.UI.Resource;
using Talretec.Office.HShow;

namespace Hsl.Actor.Shape
{
    class OutlineGradientBrushAngleActor : HslNumberEditableActor
    {

        /// <summary>
        /// Gradient angle for outlines: the gradient fill is nested as the pen content of a line
        /// set. The angle is passed through unscaled, so 90 stays 90.
        /// </summary>
        protected override TalretecParameterSetModule.TalretecParameterSet OnGetParameterSet(double value)
        {
            TalretecParameterSet fillParamSet = new TalretecParameterSet((int)SkDef.HSL_SET_FILL);
            TalretecParameterSet brushParamSet = new TalretecParameterSet((int)SkDef.HSL_SET_GRADIENT_BRUSH);
            brushParamSet.SetFloat((int)SkDef.HSL_PROPERTY_BRUSH_GRADIENT_SHADE_ANGLE, 10, (float)value);
            fillParamSet.SetItemSet(40964, brushParamSet);
            fillParamSet.SetUInt((int)SkDef.HSL_PROPERTY_FILL_BRUSH_TYPE, 6, (int)SkDef.HSLENUM_BRUSH_VARY);

            TalretecParameterSet lineSet = new TalretecParameterSet(SetId);
            lineSet.SetItemSet((int)SkDef.HSL_PROPERTY_LINE_PEN_CONTENT, fillParamSet);
            brushParamSet.Dispose(); brushParamSet = null;
            fillParamSet.Dispose(); fillParamSet = null;
            return lineSet;
        }
    }
}
