/*
 * Dialog with three check boxes, IDC_Area, IDC_Body and IDC_Apply, each bound on initialization to
 * the parameter-set item keyed by its ItemId value.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using Hnc.Controls.Native;
using System.Windows.Interop;
using System.Windows;

namespace Hsl.Dlg
{
    class SlideNoteLayoutDlg : ParameterSetDlg
    {
        public enum ItemId
        {
            IDC_Area,
            IDC_Body,
            IDC_Apply,
            None = -1,
        };

        public enum SetId
        {
            Main = 0,
        };

        public SlideNoteLayoutDlg(Hnc.Controls.Engine engine)
            : base(engine, "hshow_slide_note_layout_dlg.xml")
        {
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            // These casts throw if a control is not a Check. A missing area or apply box returns
            // before any binding, so then none of the three is bound.
            Check areaCheck = (Check)this.Find("IDC_Area");
            if (areaCheck == null) return;
            Check bodyCheck = (Check)this.Find("IDC_Body");
            if (areaCheck == null) return;
            Check applyCheck = (Check)this.Find("IDC_Apply");
            if (applyCheck == null) return;

            // Each box is bound to the Set item keyed by its ItemId value.
            Binder.BindCheck((ICheckable)this.Find("IDC_Area"), this.Set, (uint)ItemId.IDC_Area, false);
            Binder.BindCheck((ICheckable)this.Find("IDC_Body"), this.Set, (uint)ItemId.IDC_Body, false);
            Binder.BindCheck((ICheckable)this.Find("IDC_Apply"), this.Set, (uint)ItemId.IDC_Apply, false);
        }
    }
}
