/*
 * Binds the actor to the IDC_ObjectProperty workspace. When a tab is selected, it searches the
 * workspace item for the IDC_ShapeProperty view and, if that view is a Tab, switches it to its
 * first page.
 */
namespace Hsl.Actor.Shape
{
    using Hnc.Controls;
    using Hnc.Controls.Views;
    using Hnc.Controls.Widgets;
    using Hsl.Define;
    using HslAppModule;

    internal class ObjectPropertyDlgActor : HslWorkspaceViewActor
    {
        public ObjectPropertyDlgActor()
        {
            this.WorkspaceId = "IDC_ObjectProperty";
        }

        protected override void OnSelectTab(WorkspaceItem workspaceitem)
        {
            IView view = workspaceitem.Find("IDC_ShapeProperty", true);
            Tab tab = null;
            if (view is Tab)
            {
                tab = view as Tab;
            }

            // If the view is missing or is not a Tab, nothing changes.
            if (tab == null)
            {
                return;
            }

            tab.SelectedIndex = 0;
        }
    }
}
