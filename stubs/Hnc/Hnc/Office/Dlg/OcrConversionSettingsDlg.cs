// Stand-in for the vendor office framework's OcrConversionSettingsDlg: a dialog editing a parameter set, with the item ids of its set.
using Hnc.Controls;

namespace Hnc.Office.Dlg
{
    public class OcrConversionSettingsDlg : ParameterSetDlg
    {
        public enum Type
        {
            ConvertToOffice,
            Image,
        }

        public OcrConversionSettingsDlg(Engine engine, string xmlName) : base(engine, xmlName) { }
    }
}
