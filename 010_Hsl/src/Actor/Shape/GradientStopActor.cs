/*
 * Sends the stops of a gradation slider as a gradient fill to the current frame. Each stop becomes
 * one gradient-info set in an array sized to the stop count. The array goes into a gradient brush
 * set nested under key 40964 in a fill set of brush type VARY. The action id comes from a field
 * set in the constructor, so a derived class can reuse the same logic for another action.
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
    class GradientStopActor : HslFrameActor
    {

        /// <summary>
        /// Starts at -1 and is replaced by the shape fill action in the constructor; a derived
        /// constructor runs after this one and may overwrite it.
        /// </summary>
        protected int actionId = -1;
        public GradientStopActor()
        {
            actionId = (int)SkDef.HSL_ACTION_SHAPE_FILL;
        }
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

            HncParameterSet gradientSet = new HncParameterSet(SetId);
            HncParameterSet outlineParamSet = new HncParameterSet((int)SkDef.HSL_SET_GRADIENT_BRUSH);

            GradientStopData[] data = slider.GetGradientStops();

            HncParameterArray paramArray = new HncParameterArray(data.Length);
            // Array slot i holds stop i in slider order; with no stops an empty array is still
            // attached and the action still runs.
            for (int i = 0; i < data.Length; i++)
            {
                double offset = data[i].Offset;
                // Alpha is divided by 100, so 75 becomes 0.75, while the offset is passed through
                // unchanged as a float.
                float alpha = data[i].Alpha / 100.0f;
                ColorInfo color = data[i].ColorInfo;

                HncParameterSet colorParamSet = Hnc.Office.Util.ParameterSetUtil.ToColorParameterSet(color);

                HncParameterSet infoParamSet = new HncParameterSet((int)SkDef.HSL_SET_HSL_GRADIENT_INFO);

                infoParamSet.SetItemSet((int)SkDef.HSL_PROPERTY_GRADIENT_INFO_COLOR, colorParamSet);
                infoParamSet.SetFloat((int)SkDef.HSL_PROPERTY_GRADIENT_INFO_ALPHA, 10, alpha);
                infoParamSet.SetFloat((int)SkDef.HSL_PROPERTY_GRADIENT_INFO_POSITION, 10, (float)offset);

                paramArray.SetItemSet(i, infoParamSet);
                infoParamSet.Dispose(); infoParamSet = null;
            }


            outlineParamSet.SetItemArray((int)SkDef.HSL_PROPERTY_BRUSH_GRADIENT_STOP_INFO, paramArray);
            gradientSet.SetItemSet(40964, outlineParamSet);
            gradientSet.SetUInt((int)SkDef.HSL_PROPERTY_FILL_BRUSH_TYPE, 6, (int)SkDef.HSLENUM_BRUSH_VARY);

            bool succ = frame.ExecuteSetAction(actionId, gradientSet);

            paramArray.Dispose(); paramArray = null;
            outlineParamSet.Dispose(); outlineParamSet = null;
            gradientSet.Dispose(); gradientSet = null;

            return succ;
        }
    }
}
