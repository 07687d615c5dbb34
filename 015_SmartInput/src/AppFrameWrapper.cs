/*
 * Hosts a WPF application inside a single-instance Visual Basic application base, so a second
 * launch is handed to the first process instead of opening again. When the WPF application starts,
 * it initializes the frame engine, records the execute date, creates the frame, and then wires the
 * host-service messaging. Data and status callbacks from the frame engine go to the app's network
 * messenger. Outgoing messages go back through the frame engine. On exit, the engine and the
 * messenger are torn down.
 */
using System.Windows.Controls;

using System.Windows;

using System.Windows.Automation;
using Hnc.Frame;
using static Hnc.Frame.FrameEngine;
using Microsoft.VisualBasic.ApplicationServices;
using static SmartInput.View.BluetoothControl;

namespace SmartInput
{
    internal sealed class AppFrameWrapper : WindowsFormsApplicationBase
    {
        public AppFrameWrapper()
        {
            // A second launch is forwarded to this instance's OnStartupNextInstance, which is
            // empty, so the second launch has no visible effect.
            this.IsSingleInstance = true;
        }

        private void InitFrameEngine()
        {
            App.Instance.FrameEngine.Init("hoffice", "100", "SmartInput");
        }

        private System.Windows.Application application;

        protected override bool OnStartup(Microsoft.VisualBasic.ApplicationServices.StartupEventArgs eventArgs)
        {
            this.application = new System.Windows.Application();

            this.application.Startup += this.application_Startup;
            this.application.Exit += this.application_Exit;
            // Run blocks until the WPF application exits. Returning false afterwards keeps the
            // base class from starting its own Windows Forms message loop.
            this.application.Run();
            return false;
        }

        protected override void OnStartupNextInstance(StartupNextInstanceEventArgs eventArgs)
        {

        }

        void application_Startup(object sender, System.Windows.StartupEventArgs e)
        {

            // The frame engine must be initialized before CreateFrame and before the service
            // setup, which both use it.
            InitFrameEngine();
            ProductConfig.setExecuteDate();

            App.Instance.CreateFrame();

            InitDrataBexService();
        }

        void application_Exit(object sender, ExitEventArgs e)
        {
            App.Instance.FrameEngine.Exit();

            ExitDrataBexService();


        }




        #region DrataBexService
        private void InitDrataBexService()
        {
            // Handlers are registered before the service starts, so callbacks arriving early are
            // not lost.
            App.Instance.FrameEngine.SetDrataBexmunicateHandler(HNetDataCommunicateHandler,HNetStatusCommunicateHandler);

            string serviceArgment = "-F HFK_SI -B";
            App.Instance.FrameEngine.StartHNetHostServiceManual(serviceArgment , false);
            // The messenger is created here only if it does not exist yet, and it must exist
            // before the sender handler is attached.
            if (App.Instance.HNetworkServerMessanger == null)
            {
                App.Instance.initHNetworkService();
            }

            App.Instance.HNetworkServerMessanger.SetHNetHostSenderHandler(HNetHostSender);
        }

        private void ExitDrataBexService()
        {
            App.Instance.disposeHNetworkService();
        }

        private void HNetHostSender(string functionKey,string data)
        {
            App.Instance.FrameEngine.SendToHNetHostService(functionKey,data);
        }

        private void HNetDataCommunicateHandler(object sender, string header, string data, string savePath)
        {
            if (App.Instance.HNetworkServerMessanger != null)
            {
                App.Instance.HNetworkServerMessanger.ReceiveMessage(header, data, savePath);
            }
        }

        private void HNetStatusCommunicateHandler(object sender, int status,string functionKey)
        {
            // Status 4 shuts the application down without being passed on; any other status is
            // forwarded only when a messenger exists.
            if (status == 4)
            {
                System.Windows.Application.Current.Shutdown();
                return;
            }
            if (App.Instance.HNetworkServerMessanger != null)
            {
                App.Instance.HNetworkServerMessanger.ReceiveStatus(status);
            }

        }

        public void SendToHNetHost(string functionKey, string data)
        {
            App.Instance.FrameEngine.SendToHNetHostService(functionKey, data);
        }

        #endregion

    }
}
