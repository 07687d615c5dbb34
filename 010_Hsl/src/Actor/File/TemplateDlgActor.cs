/*
 * Shows the current frame's launcher and refreshes it with -1 when the frame has one; with no
 * launcher it does nothing, and it always reports success.
 */
using HncParameterSetModule;
using HncOfficeModule;
using Hnc.Controls;
using Hnc.Controls.Panels;

namespace Hsl.Actor.File
{
    class TemplateDlgActor : HslActor
    {
        protected override bool OnExecute(HncParameterSet set)
        {
            if (HslApp.FrameManager.CurrentFrame.Launcher != null)
            {
                HslApp.FrameManager.CurrentFrame.Launcher.Show(null);
                HslApp.FrameManager.CurrentFrame.Launcher.Update(-1);
            }
           
            return true;
        }
    }
}
