using System;
using TalretecParameterSetModule;
using Talretec.Controls;
using Talretec.Controls.Widgets;
using Talretec.Office.Util;
using Hsl.Define.Shape;
using Talretec.Office.UI.Resource;
using Hsl.Define.Properties;
using Talretec.Office.HShow;

namespace Hsl.Actor.Shape
{
    class OutlineSolidBrushActor : HslNumberEditableActor
    {

        /// <summary>
        /// Same as the solid fill alpha, but the fill is wrapped as the pen content of a line set
        /// so it changes the outline. 40 becomes 0.4.
        /// </summary>
        protected override TalretecParameterSetModule.TalretecParameterSet OnGetParameterSet(double value)
        {
            TalretecParameterSet fillParamSet = new TalretecParameterSet((int)SkDef.HSL_SET_FILL);
            TalretecParameterSet brushParamSet = new TalretecParameterSet((int)SkDef.HSL_SET_SOLID_BRUSH);
            brushParamSet.SetFloat((int)SkDef.HSL_PROPERTY_BRUSH_SOLID_ALPHA, 10, Convert.ToSingle(value / 100.0));
            fillParamSet.SetItemSet(40963, brushParamSet);
            fillParamSet.SetUInt((int)SkDef.HSL_PROPERTY_FILL_BRUSH_TYPE, 6, (int)SkDef.HSLENUM_BRUSH_SOLID);

            TalretecParameterSet lineSet = new TalretecParameterSet(SetId);
            lineSet.SetItemSet((int)SkDef.HSL_PROPERTY_LINE_PEN_CONTENT, fillParamSet);
            // Both inner sets are disposed after nesting; only the outer line set is returned.
            brushParamSet.Dispose(); brushParamSet = null;
            fillParamSet.Dispose();fillParamSet  = null;
            return lineSet;
        }
    }
}
