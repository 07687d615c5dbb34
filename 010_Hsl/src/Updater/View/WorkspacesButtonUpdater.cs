/*
 * Reports the workspaces button as enabled whenever a current frame exists, without consulting the
 * base check. In OLE server mode, each enable query also marks the workspace item found under
 * "IDC_ChatBot" as disabled.
 */
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using System.Windows;

namespace Hsl.Updater.View
{
    class WorkspacesButtonUpdater : HslUpdater
    {
		protected override bool OnIsEnabled()
		{
            HslFrame currFrame = HslApp.Instance.Current;
            if (currFrame == null)
            {
                return false;
            }

            // FrameWindow and Framework are both null-checked before IsOleServerMode is called, so
            // a partly built frame just skips the disabling step.
            if (currFrame.FrameWindow != null && HslApp.Framework != null
                && HslApp.Framework.IsOleServerMode())
            {
                WorkspaceItem animationWorkspaceItem = currFrame.FrameWindow.WorkspaceManager.Find("IDC_ChatBot") as WorkspaceItem;
                if (animationWorkspaceItem != null)
                {
                    animationWorkspaceItem.IsDisabled = true;
                }
            }

			// This is reached with or without OLE server mode, so the button itself stays enabled.
			return true;
		}

		protected override string GetDRMCommandName()
		{
			return "WorkspacesButton";
		}
    }
}
