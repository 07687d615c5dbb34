/*
 * Sends a gradation slider's stops as the gradient of the current outline. The stops become
 * gradient-info sets just as for a shape fill. The resulting fill set is then nested as pen
 * content inside a set created with SetId. The executed action is the inherited ActionId instead
 * of a field of this class.
 */
using HncParameterSetModule;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Panels;
using Hnc.Office.Util;

namespace Hsl.Actor.Shape
{
    /// <summary>
    /// 渐变停止点编辑
    /// </summary>
    class OutlineGradientStopActor : HslFrameActor
    {

        protected override bool OnRun(Hnc.Controls.RunEventArgs args)
        {
            if (args == null)
            {
                return false;
            }

            Hsl.HslFrame frame = Hsl.HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            GradationSlider slider = args.Sender as GradationSlider;
            if (slider == null)
            {
                return false;
            }

            HncParameterSet penParamSet = new HncParameterSet(SetId);
            HncParameterSet gradientSet = new HncParameterSet((int)SkDef.HSL_SET_FILL);
            HncParameterSet outlineParamSet = new HncParameterSet((int)SkDef.HSL_SET_GRADIENT_BRUSH);

            GradientStopData[] data = slider.GetGradientStops();

            // One array slot per stop in slider order; a slider with no stops gives an empty
            // array, which is still sent.
            HncParameterArray paramArray = new HncParameterArray(data.Length);
            for (int i = 0; i < data.Length; i++)
            {
                double offset = data[i].Offset;
                // Alpha is divided by 100, so 60 becomes 0.6, while the offset is sent unchanged
                // as a float.
                float alpha = data[i].Alpha / 100.0f;
                ColorInfo color = data[i].ColorInfo;

                HncParameterSet colorParamSet = Hnc.Office.Util.ParameterSetUtil.ToColorParameterSet(color);

                HncParameterSet infoParamSet = new HncParameterSet((int)SkDef.HSL_SET_HSL_GRADIENT_INFO);

                infoParamSet.SetItemSet((int)SkDef.HSL_PROPERTY_GRADIENT_INFO_COLOR, colorParamSet);
                infoParamSet.SetFloat((int)SkDef.HSL_PROPERTY_GRADIENT_INFO_ALPHA, 10, alpha);
                infoParamSet.SetFloat((int)SkDef.HSL_PROPERTY_GRADIENT_INFO_POSITION, 10, (float)offset);

                paramArray.SetItemSet(i, infoParamSet);
                // Each stop's color and info sets are disposed once placed in the array.
                colorParamSet.Dispose(); colorParamSet = null;
                infoParamSet.Dispose(); infoParamSet = null;
            }

            outlineParamSet.SetItemArray((int)SkDef.HSL_PROPERTY_BRUSH_GRADIENT_STOP_INFO, paramArray);
            gradientSet.SetItemSet(40964, outlineParamSet);
            gradientSet.SetUInt((int)SkDef.HSL_PROPERTY_FILL_BRUSH_TYPE, 6, (int)SkDef.HSLENUM_BRUSH_VARY);
            // The nesting order is stop array, then gradient brush, then fill under key 40964 with
            // brush type VARY, then pen content of the outer set.
            penParamSet.SetItemSet((int)SkDef.HSL_PROPERTY_LINE_PEN_CONTENT, gradientSet);

            bool succ = frame.ExecuteSetAction(ActionId, penParamSet);

            // All four sets are disposed after execution, and the action's result is returned.
            paramArray.Dispose(); paramArray = null;
            outlineParamSet.Dispose(); outlineParamSet = null;
            gradientSet.Dispose(); gradientSet = null;
            penParamSet.Dispose(); penParamSet = null;

            return succ;
        }
    }
}
