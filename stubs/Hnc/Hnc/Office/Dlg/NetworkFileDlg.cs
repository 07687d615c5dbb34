// Stand-in for the vendor office framework's NetworkFileDlg: the open/save dialog of a cloud drive.
using System.Collections.Generic;
using Hnc.Controls;
using HslAppModule;

namespace Hnc.Office.Dlg
{
    public class NetworkFileDlg : Hnc.Controls.Views.Dialog
    {
        public enum NetworkFileDlgType { Open, Save }

        private readonly List<string> filters = new List<string>();

        public NetworkFileDlg(Engine engine, NetworkFileDlgType type, CloudServiceType serviceType) : base(engine, "NetworkFileDlg")
        {
            DlgType = type;
            ServiceType = serviceType;
        }

        public NetworkFileDlgType DlgType { get; private set; }
        public CloudServiceType ServiceType { get; private set; }
        public string DefaultFileName { get; private set; }
        public string DefaultExt { get; private set; }
        public string PathName { get; set; }

        public void AddFilter(string filter) { filters.Add(filter); }
        public void SetDefaultFileName(string fileName) { DefaultFileName = fileName; }
        public void SetDefaultExt(string ext) { DefaultExt = ext; }
        public string GetPathName() { return PathName; }
    }
}
