/*
 * Enables the section button only when base.OnIsEnabled passes, a frame exists and the frame
 * reports action 34175 enabled; its DRM command name is "SectionButton".
 */
using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    class SectionButtonUpdater : HslUpdater
    {
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled())
                return false;

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;

            return frame.IsEnabledAction(34175, true);
        }

        protected override string GetDRMCommandName()
        {
            return "SectionButton";
        }
    }
}
