using Hnc.Controls;
using HncParameterSetModule;
using HclAppModule;

namespace Hcl.Dialog
{
    /// <summary>
    /// Picks the table of an OLE DB connection for a pivot table, on the shared set.
    /// </summary>
    internal class OLEDBTableImportDlg : HclParameterSetDlg
    {
        public OLEDBTableImportDlg(Engine engine, HclMarker marker, HncParameterSet set)
            : base(engine, "hcell_oledb_table_import_dlg.xml")
        {
            Marker = marker;
            Set = set;
        }
    }
}
