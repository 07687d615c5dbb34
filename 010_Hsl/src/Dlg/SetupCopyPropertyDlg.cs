/*
 * Dialog whose font-style selector is bound to the IDC_FontStyle item of the parameter set once
 * the base initialization has run.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using Hnc.Controls.Native;
using System.Windows.Interop;
using System.Windows;
namespace Hsl.Dlg
{
    class SetupCopyPropertyDlg : ParameterSetDlg
    {
        public enum ItemId
        {
            IDC_FontStyle,
            None = -1,
        };

        public enum SetId
        {
            Main = 0,
        };
        public SetupCopyPropertyDlg(Hnc.Controls.Engine engine)
            : base(engine, "hshow_setup_copy_property_dlg.xml")
        {

        }

        protected override void OnInitDialog()
        {
            // The cast that follows throws if the IDC_FontStyle control is not an ISelectEditable.
            base.OnInitDialog();

            // Binder 연결.
            Binder.BindSelect((ISelectEditable)this.Find("IDC_FontStyle"), this.Set, (uint)ItemId.IDC_FontStyle, 6);
        }
    }
}
