namespace Hsl.Actor.Shape
{
    using Hnc.Controls;
    using Hnc.Controls.Views;
    using Hnc.Controls.Widgets;

    /// <summary>
    /// Opens the object property pane on the tab TabIndex of the shape property view and, when
    /// DetailTabId names a tab inside it, on its page DetailTabIndex; ZoneId names the zone shown.
    /// </summary>
    internal abstract class ObjectPropertyWorkspaceBaseActor : HslWorkspaceViewActor
    {
        protected int TabIndex { get; set; }
        protected string ZoneId { get; set; }
        protected string DetailTabId { get; set; }
        protected int DetailTabIndex { get; set; }

        protected ObjectPropertyWorkspaceBaseActor()
        {
            this.WorkspaceId = "IDC_ObjectProperty";
            this.DetailTabIndex = -1;
        }

        protected override void OnSelectTab(WorkspaceItem workspaceitem)
        {
            Tab tab = workspaceitem.Find("IDC_ShapeProperty", true) as Tab;
            if (tab == null)
                return;
            tab.SelectedIndex = TabIndex;

            View zone = string.IsNullOrEmpty(ZoneId) ? null : workspaceitem.Find(ZoneId, true) as View;
            if (zone != null)
                zone.BringIntoView();

            Tab detailTab = string.IsNullOrEmpty(DetailTabId) ? null : workspaceitem.Find(DetailTabId, true) as Tab;
            if (detailTab != null && DetailTabIndex >= 0)
                detailTab.SelectedIndex = DetailTabIndex;
        }
    }
}
