// Stand-in for the vendor framework's HNet host service: the program's end of the phone link. It hosts the agent's
// INetworkService at net.tcp://127.0.0.1:<free port>/<app name>, starts the agent (DrataBexAgent.exe beside the
// program) with "-U <that address> <argument>", hands what the agent transmits to the data handler and its status
// changes to the status handler, and sends the program's data to the agent through the agent's callback.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using DrataBex.Contract;

namespace Hnc.Frame
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class HNetHostService : INetworkService
    {
        private readonly string appName;
        private readonly HNetDataCommunicateHandler dataHandler;
        private readonly HNetStatusCommunicateHandler statusHandler;
        private ServiceHost host;
        private ICallback agent;

        public HNetHostService(string appName, HNetDataCommunicateHandler dataHandler, HNetStatusCommunicateHandler statusHandler)
        {
            this.appName = appName;
            this.dataHandler = dataHandler;
            this.statusHandler = statusHandler;
        }

        public string Url { get; private set; }
        public string AgentPath { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DrataBexAgent.exe");

        /// <summary>Opens the service (once) and starts the agent on it; returns the agent's command line.</summary>
        public string Start(string argument)
        {
            if (host == null)
            {
                TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                Url = "net.tcp://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/" + appName;
                listener.Stop();
                host = new ServiceHost(this);
                host.AddServiceEndpoint(typeof(INetworkService), new NetTcpBinding(SecurityMode.None), Url);
                host.Open();
            }
            string commandLine = "-U " + Url + " " + argument;
            if (File.Exists(AgentPath))
                Process.Start(AgentPath, commandLine);
            else
                Console.WriteLine("HNetHostService: no agent at " + AgentPath);
            return commandLine;
        }

        /// <summary>Data for the phone goes to the agent that bound last; before any agent binds it is dropped.</summary>
        public void Send(string functionKey, string data)
        {
            ICallback callback = agent;
            try
            {
                if (callback != null)
                    callback.Callback_TransmitData(functionKey, appName, data);
            }
            catch (CommunicationException e)
            {
                Console.WriteLine("HNetHostService: " + e.Message);
            }
        }

        public void BindService() { agent = OperationContext.Current.GetCallbackChannel<ICallback>(); }
        public void NotifyStatus(int status, string functionKey, bool data) { statusHandler(this, status, functionKey); }
        public void WakeUp() { }
        public void TransmitData(string header, string content, string savePath) { dataHandler(this, header, content, savePath); }
    }
}
