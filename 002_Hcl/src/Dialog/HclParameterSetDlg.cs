/*
 * Parameter-set dialog whose Marker falls back to HclDlgApp.CurrentMarker on read when none was
 * assigned or cached. If that is also null, the lookup repeats on the next read. DocProxy is null
 * whenever Marker is null.
 */
using HclAppModule;
using Hnc.Office.Dlg;
using Hnc.Controls;

namespace Hcl.Dialog
{
    public class HclParameterSetDlg : ParameterSetDlg
    {
        private HclMarker marker = null;
        public HclParameterSetDlg(Engine engine, string uxXmlPath)
            : base(engine, uxXmlPath)
        {
        }

        public HclMarker Marker
        {
            get
            {
                if (null == marker)
                    marker = HclDlgApp.CurrentMarker;
                return marker;
            }
            set => marker = value;
        }

        public HclDocProxy DocProxy => Marker?.GetDocProxy();
    }
}
