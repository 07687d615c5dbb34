using System;
using TalretecParameterSetModule;
using Talretec.Controls;
using Talretec.Controls.Widgets;
using Talretec.Office.Util;
using Hsl.Define.Shape;
using Talretec.Office.UI.Resource;
using Hsl.Define.Properties;

namespace Hsl.Actor.Shape
{
    class SolidBrushActor : HslNumberEditableActor
    {

        /// <summary>
        /// Builds a solid fill from a percentage. For example, 75 becomes an alpha of 0.75.
        /// </summary>
        protected override TalretecParameterSetModule.TalretecParameterSet OnGetParameterSet(double value)
        {
            TalretecParameterSet fillParamSet = new TalretecParameterSet(SetId);

            TalretecParameterSet brushParamSet = new TalretecParameterSet((int)SkDef.HSL_SET_SOLID_BRUSH);
            brushParamSet.SetFloat((int)SkDef.HSL_PROPERTY_BRUSH_SOLID_ALPHA, 10, System.Convert .ToSingle( value/100.0));
            // The brush type is also set to solid, so changing alpha switches the fill to solid as
            // well.
            fillParamSet.SetItemSet(40963, brushParamSet);
            fillParamSet.SetUInt((int)SkDef.HSL_PROPERTY_FILL_BRUSH_TYPE, 6, (int)SkDef.HSLENUM_BRUSH_SOLID);
            // The brush is disposed once it has been copied into the fill set.
            brushParamSet.Dispose(); brushParamSet = null;
            return fillParamSet;
        }
    }
}
