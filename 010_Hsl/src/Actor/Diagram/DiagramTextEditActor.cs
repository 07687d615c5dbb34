/*
 * Opens the object property workspace and puts the selected diagram text node into edit mode.
 * OnRun repeats the base class's lookup of the workspace item by id and makes it visible, but it
 * does not queue the background update that the base OnRun adds. OnSelectTab switches the shape
 * property tab to the diagram text page, finds the text tree and shows the editor for its selected
 * item. It stops quietly if any control or the selection is missing.
 */
using HncParameterSetModule;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hsl.Define;

namespace Hsl.Actor.Diagram
{
    using Hnc.Controls.Views;

    class DiagramTextEditActor : HslWorkspaceViewActor
    {
        public DiagramTextEditActor()
        {
            WorkspaceId = "IDC_ObjectProperty";
        }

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

            return true;
        }

        protected override void OnSelectTab(WorkspaceItem workspaceitem)
        {
            IView textTabView = workspaceitem.Find("IDC_ShapeProperty", true);
            Tab textTab = null;
            if (textTabView is Tab)
                textTab = textTabView as Tab;

            if (textTab == null)
                return;

            textTab.SelectedIndex = (int)HslParameterDef.UIShapePropertyTab.UIShapePropertyTab_DIAGRAMTEXT;

            TreeView treeView = textTab.Find("IDC_DiagramTextTree", true) as TreeView;
            if (treeView == null)
                return;

            TreeViewItem selectedItem = treeView.SelectedItem;
            if (selectedItem == null)
                return;

            selectedItem.ShowEditor();
        }
    }
}
