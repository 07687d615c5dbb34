// Stand-in for the native HclAppModule's HclEngineProxy: the engine-wide calls of the dialogs.
using System.Drawing.Printing;
using System.Linq;

namespace HclAppModule
{
    public partial class HclEngineProxy
    {
        private static readonly HclEngineProxy instance = new HclEngineProxy();

        public static HclEngineProxy GetInstance()
        {
            return instance;
        }

        public IHclFuncParamDialogSiteCli FuncParamDlg { get; private set; }

        public void SetFuncParamDlg(IHclFuncParamDialogSiteCli dlg)
        {
            FuncParamDlg = dlg;
        }

        public bool RegRollbackDone { get; private set; }

        public void DoRegRollback()
        {
            RegRollbackDone = true;
        }

        public string[] GetPDFDriverNames()
        {
            // The installed printers whose name tells a PDF driver.
            return PrinterSettings.InstalledPrinters.Cast<string>().Where(n => n.ToUpperInvariant().Contains("PDF")).ToArray();
        }
    }
}
