/*
 * Applies a preset outline gradation picked from a list. The constructor sets ParameterType to the
 * outline gradation list. OnGetParameterSet asks the frame's UI helper for the preset at the
 * picked group and item, wraps it as pen content in a new line set and returns that set.
 */
using HncParameterSetModule;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hsl.Define;
using Hnc.Office.Util;

namespace Hsl.Actor.Shape
{
    internal class OutlineGradationListActor : HslSelectEditableActor
    {
        public OutlineGradationListActor():base()
        {
            ParameterType = HslAppModule.ParameterType.OutlineGradationList;
        }

        protected override HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            // Null is returned when there is no frame, no UI helper or no preset at that position.
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return null;
            }

            HslAppModule.HslUIHelper uiHelper = frame.GetUIHelper();
            if (uiHelper == null)
            {
                return null;

            }

            HncParameterSet outlineParamSet = uiHelper.GetParameterSet(this.ParameterType, groupIndex, itemIndex);
            if (outlineParamSet == null)
            {
                return null;
            }

            HncParameterSet lineSet = new HncParameterSet((int)SkDef.HSL_SET_LINE);
            lineSet.SetItemSet((int)SkDef.HSL_PROPERTY_LINE_PEN_CONTENT, outlineParamSet);

            // The fetched preset is disposed after being attached, and only the new line set goes
            // back to the caller.
            outlineParamSet.Dispose(); outlineParamSet = null;
            return lineSet;
        }
    }
}
