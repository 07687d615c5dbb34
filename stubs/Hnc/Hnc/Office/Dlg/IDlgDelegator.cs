// Stand-in for the vendor office framework's IDlgDelegator: hooks a dialog actor calls around a parameter-set dialog.
using HncParameterSetModule;

namespace Hnc.Office.Dlg
{
    public interface IDlgDelegator
    {
        IParameterSetConverter OnParameterSetConverter();
        void OnUpdateEngineSet(HncParameterSet engineSet);
        void OnUpdateDlgSet(HncParameterSet dlgSet);
        bool OnInitDlg(ParameterSetDlg dlg);
    }
}
