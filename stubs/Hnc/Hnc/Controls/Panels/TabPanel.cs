// Stand-in for the vendor framework's TabPanel (a panel showing one of its child panels).
namespace Hnc.Controls.Panels
{
    public class TabPanel : Panel
    {
        public TabPanel() { }
        public TabPanel(Hnc.Controls.Engine engine) : base(engine) { }
        public int SelectedIndex { get; private set; }
        // Shows the child panel at index and hides the others.
        public void SelectChildPanel(int index) { SelectedIndex = index; for (int i = 0; i < Children.Count; i++) Children[i].Visibility = i == index ? Hnc.Controls.AttrType.Visibility.Visible : Hnc.Controls.AttrType.Visibility.Collapsed; }
    }
}
