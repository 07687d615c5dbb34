// Stand-in for the vendor office framework's InsertChartPlaceholder dialog: whether the placeholder takes a chart and a smart
// graphic.
using Hnc.Controls;
using Hnc.Controls.Widgets;

namespace Hnc.Office.Dlg
{
    public class InsertChartPlaceholder : ParameterSetDlg
    {
        public enum DlgSet
        {
            Chart,
            SmartGraphic,
        }

        public InsertChartPlaceholder(Engine engine) : base(engine, "common_insert_chart_placeholder_dlg.xml") { }
        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            Binder.BindCheck(Find("IDC_Chart", true) as ICheckable, Set, (int)DlgSet.Chart);
            Binder.BindCheck(Find("IDC_SmartGraphic", true) as ICheckable, Set, (int)DlgSet.SmartGraphic);
        }
    }
}
