using Hnc.Controls;
using HncParameterSetModule;
using HclAppModule;

namespace Hcl.Dialog
{
    /// <summary>
    /// Sets up the OLAP cube connection of a pivot table, on the shared set.
    /// </summary>
    internal class PivotOLAPDlg : HclParameterSetDlg
    {
        public PivotOLAPDlg(Engine engine, HclMarker marker, HncParameterSet set)
            : base(engine, "hcell_pivot_olap_dlg.xml")
        {
            Marker = marker;
            Set = set;
        }
    }
}
