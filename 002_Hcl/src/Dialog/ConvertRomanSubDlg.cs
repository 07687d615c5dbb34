using Hnc.Controls;

namespace Hcl.Dialog
{
    /// <summary>
    /// Sub-dialog of the name romanisation: item 0 is the name, item 1 its romanised form.
    /// </summary>
    internal class ConvertRomanSubDlg : HclParameterSetDlg
    {
        public ConvertRomanSubDlg(Engine engine)
            : base(engine, "hcell_convert_roman_sub_dlg.xml")
        {
        }
    }
}
