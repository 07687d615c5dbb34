/*
 * Builds a fill parameter set that sets a picture brush's transparency from a numeric control
 * value. The value is nested four levels deep: a spin set inside a rect-control-point set inside a
 * picture brush set inside the fill set. The fill set also marks the brush type as picture.
 */
using System;
using HncParameterSetModule;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Util;

namespace Hsl.Actor.Shape
{
    class FillImageTransparencyActor : HslNumberEditableActor
    {

        protected override HncParameterSetModule.HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet fillParamSet = new HncParameterSet(SetId);

            HncParameterSet patternParamSet = new HncParameterSet((int)SkDef.HSL_SET_PIC_BRUSH);

            HncParameterSet sideParamSet = new  HncParameterSet((int)SkDef.HSL_SET_RECTCONTROLPOINT);
            HncParameterSet spinParamSet = new HncParameterSet((int)SkDef.HSL_SET_DOUBLE_SPIN);

            // The control value is divided by 100 before it is stored, so 30 becomes 0.3.
            spinParamSet.SetFloat((int)SkDef.HSL_PROPERTY_DOUBLE_SPIN_VALUE, 10, Convert.ToSingle(value / 100));

            sideParamSet.SetItemSet((int)SkDef.HSL_PROPERTY_RECTCONTROLPOINT_TRANSPARENCY, spinParamSet);

            patternParamSet.SetItemSet((int)(SkDef.HSL_PROPERTY_BRUSH_PIC_TRANS_CENTER), sideParamSet);

            fillParamSet.SetItemSet(40966, patternParamSet);
            fillParamSet.SetUInt((int)SkDef.HSL_PROPERTY_FILL_BRUSH_TYPE, 6, (int)SkDef.HSLENUM_BRUSH_PIC);
            // Only the outer fill set is returned; the three inner sets are disposed once they are
            // nested.
            spinParamSet.Dispose();spinParamSet = null;
            sideParamSet.Dispose(); sideParamSet = null;
            patternParamSet.Dispose(); patternParamSet = null;
            return fillParamSet;
        }
    }
}
