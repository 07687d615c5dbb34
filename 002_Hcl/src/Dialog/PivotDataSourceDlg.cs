using Hnc.Controls;
using Hnc.Controls.Widgets;
using HncParameterSetModule;
using HclAppModule;

namespace Hcl.Dialog
{
    /// <summary>
    /// Picks where an external pivot table's data comes from (item ID_ExternType of the shared set).
    /// </summary>
    internal class PivotDataSourceDlg : HclParameterSetDlg
    {
        /// <summary>The choices of IDC_ExternType, in order.</summary>
        private static readonly int[] externTypes = { (int)CHclPivotMgrProxy.PivotXlPivotCacheType.xlODBC, (int)CHclPivotMgrProxy.PivotXlPivotCacheType.xlOLEDB };

        public PivotDataSourceDlg(Engine engine, HclMarker marker, HncParameterSet set)
            : base(engine, "hcell_pivot_data_source_dlg.xml")
        {
            Marker = marker;
            Set = set;
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            ISelectEditable externType = Find("IDC_ExternType", true) as ISelectEditable;
            externType.SelectedIndex = System.Math.Max(0, System.Array.IndexOf(externTypes, Set.GetInt((uint)PivotTableDlg.ItemId.ID_ExternType)));
        }

        protected override void OnOK()
        {
            ISelectEditable externType = Find("IDC_ExternType", true) as ISelectEditable;
            Set.SetInt((uint)PivotTableDlg.ItemId.ID_ExternType, 5, externTypes[System.Math.Max(0, externType.SelectedIndex)]);
            base.OnOK();
        }
    }
}
