/*
 * Shows the comment workspace panel when the workspace view actor asks to make it visible.
 */
using AttrType = Hnc.Controls.AttrType;
using System.Windows;
using Hnc.Controls.Views;
using Hsl.Define;
using Hsl.Actor;

namespace Hsl.Actor.Tool
{
    internal class CommentWorkspaceActor : HslWorkspaceViewActor
    {
        public CommentWorkspaceActor()
        {
            // The id IDC_Comment is assigned before the frame check, so it is set even when no
            // current frame exists at construction.
            WorkspaceId = "IDC_Comment";

            HslFrame frame = HslApp.Instance.Current as HslFrame;
            if (frame == null) return;

            WorkspaceItem workspaceItem = frame.FrameWindow.WorkspaceManager.Find(WorkspaceId) as WorkspaceItem;
        }

        protected override void OnVisibleWorkSpaceItem(WorkspaceItem workspaceitem)
        {
            if (workspaceitem == null) return;
            // A null item does nothing, and visibility becomes Show only when the item's pre-show
            // check returns true.
            if (workspaceitem.OnBeforeShowVisibilityStatus())
                workspaceitem.VisibilityStatus = AttrType.Visibility.Show;
        }
    }
}
