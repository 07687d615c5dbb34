using Hnc.Controls;
using HncParameterSetModule;
using HclAppModule;

namespace Hcl.Dialog
{
    /// <summary>
    /// Picks where an external pivot table's data comes from (item ID_ExternType of the shared set).
    /// </summary>
    internal class PivotDataSourceDlg : HclParameterSetDlg
    {
        public PivotDataSourceDlg(Engine engine, HclMarker marker, HncParameterSet set)
            : base(engine, "hcell_pivot_data_source_dlg.xml")
        {
            Marker = marker;
            Set = set;
        }
    }
}
