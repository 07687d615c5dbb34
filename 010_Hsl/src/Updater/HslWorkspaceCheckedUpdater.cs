/*
 * Reports a check item as checked only when the workspace named by WorkspaceId exists in the
 * current frame window's WorkspaceManager and its VisibilityStatus is Visible.
 */
using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Native;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using static Hsl.Define.HslDef;
using HslAppModule;
using Hsl.Updater;

namespace Hsl.Updater
{
    class HslWorkspaceCheckedUpdater : HslCheckableUpdater
    {
        /// <summary>
        /// Only this class and its subclasses can assign it; it is read on each OnIsChecked call.
        /// </summary>
        protected string WorkspaceId
        {
            get;
            set;
        }

        protected override bool OnIsChecked()
        {
            HslFrame _frame = HslApp.Instance.Current;
            if (_frame == null)
            {
                return false;
            }

            FrameWindow _frameWindow = _frame.FrameWindow;
            if (_frameWindow == null)
            {
                return false;
            }

            // A missing item, or one found that is not a WorkspaceItem, gives false.
            WorkspaceItem _workspaceItem = _frameWindow.WorkspaceManager.Find(WorkspaceId) as WorkspaceItem;
            if (_workspaceItem == null)
            {
                return false;
            }

            if (_workspaceItem.VisibilityStatus != Visibility.Visible)
            {
                return false;
            }

            return true;
        }
    }
}
