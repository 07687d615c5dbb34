/*
 * Serves as the base for actors that reveal a workspace panel. Subclasses set WorkspaceId. OnRun
 * finds that item through the workspace manager, makes it visible, lets OnSelectTab pick a page,
 * and then queues an update of the item on the dispatcher.
 */
using AttrType = Hnc.Controls.AttrType;
using System;
using System.Windows;

namespace Hsl.Actor
{
    using Hnc.Controls;
    using Hsl.Define;
    using Hnc.Controls.Views;
    using System.Windows.Threading;

    abstract class HslWorkspaceViewActor : HslFrameActor
    {
        protected string WorkspaceId { get; set; }

        protected override bool OnRun(RunEventArgs args)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;

            FrameWindow wnd = frame.FrameWindow;
            if (wnd == null || wnd.WorkspaceManager == null)
                return false;

            WorkspaceItem workspaceitem =
                wnd.WorkspaceManager.Find(WorkspaceId, false) as WorkspaceItem;
            if (workspaceitem == null)
                return false;

            OnVisibleWorkSpaceItem(workspaceitem);
            OnSelectTab(workspaceitem);

            // The update is queued at Background priority, so it runs after this call returns and
            // after pending higher-priority dispatcher work.
            Application.Current.Dispatcher.BeginInvoke(
                new Action(() =>
                           {
                               workspaceitem.Update(-1);
                           }),
                           DispatcherPriority.Background, null);

            return true;
        }

        protected virtual void OnVisibleWorkSpaceItem(WorkspaceItem workspaceitem)
        {
            if (workspaceitem == null)
                return;

            workspaceitem.VisibilityStatus = AttrType.Visibility.Visible;
        }

        /// <summary>
        /// Does nothing by default; subclasses override it to choose a tab.
        /// </summary>
        protected virtual void OnSelectTab(WorkspaceItem workspaceitem)
        { }

    }
}
