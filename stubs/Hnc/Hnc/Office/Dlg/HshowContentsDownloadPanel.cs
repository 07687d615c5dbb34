// Stand-in for the vendor office framework's HshowContentsDownloadPanel: the start launcher's online template panel.
using Hnc.Controls;

namespace Hnc.Office.Dlg
{
    public class HshowContentsDownloadPanel : LauncherPanel
    {
        public HshowContentsDownloadPanel(Engine engine) : base(engine, "HshowContentsDownloadPanel") { }
    }
}
