// Stand-in for the vendor office framework's ZoomDlg: the zoom mode and ratio of its set.
using Hnc.Controls.Widgets;

namespace Hnc.Office.Dlg
{
    public class ZoomDlg : ParameterSetDlg
    {
        public enum ItemId
        {
            IDC_ZoomRatio = 1,
            IDC_ZoomMode = 2,
            IDC_PercentSize = 4,
        }

        public ZoomDlg(Hnc.Controls.Engine engine) : base(engine, "common_zoom_dlg.xml") { }

        // The mode is the chosen option's position (ratio, fit, fit width); the ratio is in percent; the size the view shows now
        // is read only.
        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            Binder.BindSelect(Find(ItemId.IDC_ZoomMode.ToString(), true) as ISelectEditable, Set, (int)ItemId.IDC_ZoomMode, 6);
            Binder.BindNumberEdit(Find(ItemId.IDC_ZoomRatio.ToString(), true) as INumberEditable, Set, (int)ItemId.IDC_ZoomRatio, 6);
            Binder.BindEdit(Find(ItemId.IDC_PercentSize.ToString(), true) as ITextEditable, Set, (int)ItemId.IDC_PercentSize, true);
        }
    }
}
