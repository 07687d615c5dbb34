// Stand-in for the vendor office framework's FindReplaceDlg: the find dialog with its replace part.
namespace Hnc.Office.Dlg
{
    public class FindReplaceDlg : FindDlg
    {
        public FindReplaceDlg(Hnc.Controls.Engine engine) : base(engine, "common_find_replace_dlg.xml") { }
    }
}
