using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using DrataBex.Contract;

namespace Suite.Tests.DrataBexAgent
{
    // An application host on loopback: it records each call the agent makes on its channel.
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class LoopbackHost : INetworkService, IDisposable
    {
        public readonly List<string> Calls = new List<string>();
        public readonly string Url;
        readonly ServiceHost host;

        public LoopbackHost(string appName)
        {
            Url = "net.tcp://localhost:" + FreePort() + "/" + appName;
            host = new ServiceHost(this, new Uri(Url));
            host.AddServiceEndpoint(typeof(INetworkService), new NetTcpBinding(SecurityMode.None), "");
            host.Open();
        }

        public static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        void Record(string call) { lock (Calls) { Calls.Add(call); Monitor.PulseAll(Calls); } }

        public bool WaitFor(string call)
        {
            lock (Calls)
            {
                while (!Calls.Contains(call))
                    if (!Monitor.Wait(Calls, 5000)) return false;
                return true;
            }
        }

        public void BindService() { Record("Bind"); }
        public void NotifyStatus(int status, string functionKey, bool data) { Record("Status " + status + " " + functionKey + " " + data); }
        public void WakeUp() { Record("WakeUp"); }
        public void TransmitData(string header, string content, string savePath) { Record("Data " + header + " " + content); }
        public void Dispose() { host.Abort(); }
    }

    public class NullCallback : ICallback
    {
        public void Callback_TransmitData(string fk, string app, string s) { }
        public void Callback_RequestChannelDispose(string url) { }
        public void Callback_RequestFunctionEnable(string url, string functionKey, bool enable) { }
        public void Callback_RequestFunctionEnableState(string url, string functionKey) { }
    }
}
