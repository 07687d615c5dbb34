using Hnc.Controls;
using Hnc.Office.Dlg;

namespace Hsl.Dlg
{
    /// <summary>
    /// Insert-KOGL-mark dialog: the public-licence type whose mark goes on the slide, the mark, its
    /// sample type, colour and size.
    /// </summary>
    internal sealed class InsertKOGL : ParameterSetDlg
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
                KoglType,
                Color,
                Size,
            }
        }

        public InsertKOGL(Engine engine)
            : base(engine, "hshow_insert_kogl_dlg.xml")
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
