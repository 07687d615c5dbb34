/*
 * Enables the color type group button only when the base check passes, a current frame exists, and
 * that frame allows the DisplayColorMode internal action. The class reports "ColorTypeGroupButton"
 * as its DRM command name.
 */
using Hnc.Controls.Widgets;

namespace Hsl.Updater.View
{
    class ColorTypeGroupButtonUpdater : HslUpdater
    {
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled())
            {
                return false;
            }

            HslFrame currFrame = HslApp.Instance.Current;

            if (currFrame == null)
            {
                return false;
            }

            return currFrame.IsEnabledAction((int)HslMainFrame.ActionOfInternal.DisplayColorMode, true);
        }

        protected override string GetDRMCommandName()
        {
            return "ColorTypeGroupButton";
        }
    }
}
