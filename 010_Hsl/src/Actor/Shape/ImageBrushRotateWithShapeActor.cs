/*
 * Applies a checkbox's state to the rotate-with-shape flag of the current shape's picture fill.
 * The check state becomes 1 or 0 in a picture brush set. That set is nested under key 40966 in a
 * fill set whose brush type is picture, and the fill set runs as a shape fill action on the
 * current frame.
 */
using HncParameterSetModule;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Util;
namespace Hsl.Actor.Shape
{
    class ImageBrushRotateWithShapeActor : HslFrameActor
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

            Check check = args.Sender as Check;
            if (check == null)
            {
                return false;
            }

            HncParameterSet fillParamSet = new HncParameterSet(SetId);

            HncParameterSet brushParamSet = new HncParameterSet((int)SkDef.HSL_SET_PIC_BRUSH);
            // Checked stores 1 and unchecked stores 0.
            brushParamSet.SetUInt((int)SkDef.HSL_PROPERTY_BRUSH_PIC_IS_ROTATE_WITH_SHAPE, 6, check.IsChecked.Value ? 1 : 0);
            fillParamSet.SetItemSet(40966, brushParamSet);
            fillParamSet.SetUInt((int)SkDef.HSL_PROPERTY_FILL_BRUSH_TYPE, 6, (int)SkDef.HSLENUM_BRUSH_PIC);

            bool succ = frame.ExecuteSetAction((int)SkDef.HSL_ACTION_SHAPE_FILL, fillParamSet);

            // Both sets are disposed after execution, and the action's own result is returned.
            brushParamSet.Dispose(); brushParamSet = null;
            fillParamSet.Dispose(); fillParamSet = null;

            return succ;
        }
    }
}
