using Hnc.Controls;
using Hnc.Office.Dlg;

namespace Hsl.Dlg
{
    /// <summary>
    /// Insert-CCL-mark dialog: the Creative Commons licence whose mark goes on the slide, the mark's
    /// sample type, colour and size.
    /// </summary>
    internal sealed class InsertCCL : ParameterSetDlg
    {
        /// <summary>
        /// Items of the dialog's set.
        /// </summary>
        public static class DlgSet
        {
            public enum Item
            {
                SelectedIndex,
                BulletSampleType,
                Color,
                Size,
            }
        }

        public InsertCCL(Engine engine)
            : base(engine, "hshow_insert_ccl_dlg.xml")
        {
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            // Each radio group shows its item and writes the option chosen back as an unsigned int.
            foreach (DlgSet.Item item in System.Enum.GetValues(typeof(DlgSet.Item)))
            {
                Binder.BindSelect(this.Find("IDC_" + item, true) as Hnc.Controls.Widgets.ISelectEditable,
                    this.Set, (int)item, HslCore.CppSimpleType.CppUnsignedInt);
            }
        }
    }
}
