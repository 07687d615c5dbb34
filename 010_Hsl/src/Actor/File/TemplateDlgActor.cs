using TalretecParameterSetModule;
using TalretecOfficeModule;
using Talretec.Controls;
using Talretec.Controls.Storyboards;
using Talretec.Controls.Panels;
using Talretec.TypePicture.View;
using Talretec.TypePicture;
using ControlResource.Implement;
using TalretecLauncherModule;

namespace Hsl.Actor.File
{
    class TemplateDlgActor : HslActor
    {
        /// <summary>
        /// Shows the current frame's launcher and updates it with -1. With no launcher it does
        /// nothing but still reports success.
        /// </summary>
        protected override bool OnExecute(TalretecParameterSet set)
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
