/*
 * Workspace item that reports itself usable only when the current frame, its workspace manager and
 * that manager's user catalog item all exist, and then defers to that item's own check.
 */
using HslAppModule;
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Office.Controls;

namespace Hsl
{
    internal class UserCatalogWS : WorkspaceItem
    {
        public UserCatalogWS() : base(HslApp.ControlEngine)
        {
        }

        public override bool IsUsable()
        {
            // Each lookup below returns false on null, so the item counts as unusable while no
            // frame is current.
            HslFrame CurrentFrame = HslApp.Instance.Current;
            if (CurrentFrame == null)
            {
                return false;
            }

            HslWorkspaceManager WorkspaceManager = CurrentFrame.FrameProxy.GetWorkspaceManager();
            if (WorkspaceManager == null)
            {
                return false;
            }

            HslWSItem CurrentWSItem = WorkspaceManager.GetUserCatalog();
            if (CurrentWSItem == null)
            {
                return false;
            }

            return CurrentWSItem.IsUsable();
        }
    }
}
