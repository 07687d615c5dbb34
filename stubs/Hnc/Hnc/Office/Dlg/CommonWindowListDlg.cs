// Stand-in for the vendor office framework's CommonWindowListDlg (lists the open windows for the app to fill).
namespace Hnc.Office.Dlg
{
    public class CommonWindowListDlg : ParameterSetDlg
    {
        public CommonWindowListDlg(Hnc.Controls.Engine engine, string xmlName) : base(engine, xmlName) { }
        protected virtual Hnc.Controls.Widgets.WindowList GetWindowList() { return null; }
    // The list shown is the layout's IDC_WindowList, filled with the windows the app lists.
    protected override void OnInitDialog()
    {
        base.OnInitDialog();
        windowList = GetWindowList() ?? windowList;
        list = Find("IDC_WindowList", true) as Hnc.Controls.Widgets.List ?? list;
        foreach (Hnc.Controls.Widgets.WindowListItem item in windowList.Children)
            list.AddItem(new Hnc.Controls.Data(item.Caption));
    }
        protected Hnc.Controls.Widgets.List list = new Hnc.Controls.Widgets.List();
        protected Hnc.Controls.Widgets.WindowList windowList = new Hnc.Controls.Widgets.WindowList();
    }
}
