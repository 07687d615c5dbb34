// Stand-in for the vendor office framework's HshowNetworkFileDlg: the slide-show app's cloud-drive file dialog.
using Hnc.Controls;
using HslAppModule;

namespace Hnc.Office.Dlg
{
    public class HshowNetworkFileDlg : NetworkFileDlg
    {
        public HshowNetworkFileDlg(Engine engine, NetworkFileDlgType type, CloudServiceType serviceType) : base(engine, type, serviceType) { }
    }
}
