using System;
using Hcl;
using Hcl.Define;
using HclAppModule;
using Hnc.Office.Dlg;

namespace HclHostExample
{
    /// <summary>
    /// Does what the spreadsheet program does with the module: builds the dialog frame engine,
    /// hands it to HclDlgApp, then runs one engine action and makes one dialog by name.
    /// </summary>
    internal static class Program
    {
        private sealed class CurrentMarker : ICurrentMakerGetter
        {
            public HclMarker GetCurrentMarker() { return new HclMarker(new IntPtr(1)); }
        }

        [STAThread]
        private static int Main()
        {
            HclDlgFrameEngine engine = new HclDlgFrameEngine();
            engine.InitHclDlgFrameEngine();
            engine.InitHclDlgFrameEngineEx();
            engine.Init("HCell", "1.0", "HCell");
            HclDlgApp.Instance.FrameEngine = engine;
            HclDlgApp.Instance.CurrentMakerGetter = new CurrentMarker();

            // The engine runs the "stop macro recording" action through the module.
            bool ran = HclDlgApp.Framework.Run(AID.HCLAID_TOOL_MACRO_RECORD_STOP, new IntPtr(1));
            Console.WriteLine("Run({0}) = {1}, engine actions: {2}", AID.HCLAID_TOOL_MACRO_RECORD_STOP, ran, string.Join(",", HclActionManager.GetInstance().ExecutedActions));

            // The engine asks for the sort dialog by name.
            ParameterSetDlg dlg = HclDlgApp.CreateDlg("DataSortDlg", HclDlgApp.CurrentMarker);
            Console.WriteLine("CreateDlg(DataSortDlg) = {0}", dlg == null ? "null" : dlg.GetType().FullName);
            return ran && dlg != null ? 0 : 1;
        }
    }
}
