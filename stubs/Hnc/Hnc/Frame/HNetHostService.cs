// Stand-in for the vendor framework's HNet host service: the program's end of the phone link. It hosts the agent's
// INetworkService at net.tcp://127.0.0.1:<free port>/<app name>, starts the agent (DrataBexAgent.exe beside the
// program) with "-U <that address> <argument>", hands what the agent transmits to the data handler and its status
// changes to the status handler, and sends the program's data to the agent through the agent's callback. A voice
// command the agent relays comes encrypted with the channel's URL (the agent's HNetVCControl) and is decrypted here.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;
using DrataBex.Contract;

namespace Hnc.Frame
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, UseSynchronizationContext = false)]
    public class HNetHostService : INetworkService
    {
        private readonly string appName;
        private readonly HNetDataCommunicateHandler dataHandler;
        private readonly HNetStatusCommunicateHandler statusHandler;
        private ServiceHost host;
        private ICallback agent;
        // The program's dispatcher, where the handlers run; without one they run one after another.
        private readonly SynchronizationContext appContext = SynchronizationContext.Current as DispatcherSynchronizationContext;
        private Task delivered = Task.FromResult(0);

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
        public void NotifyStatus(int status, string functionKey, bool data) { Deliver(() => statusHandler(this, status, functionKey)); }
        public void WakeUp() { }

        public void TransmitData(string header, string content, string savePath)
        {
            // The phone link deletes the packet's file once this returns unless the program took it: it is kept under
            // another name until the handler is done.
            string kept = savePath;
            if (savePath != null && File.Exists(savePath))
            {
                kept = Path.ChangeExtension(savePath, ".host.bin");
                File.Move(savePath, kept);
            }
            Deliver(() =>
            {
                try
                {
                    string[] fields = header.Split(new[] { "&%=Z-%&" }, StringSplitOptions.RemoveEmptyEntries);
                    dataHandler(this, header, fields.Length > 2 && fields[2] == "HFK_VC" ? AESDecrypt256(content, Url) : content, kept);
                }
                finally
                {
                    if (kept != savePath)
                        File.Delete(kept);
                }
            });
        }

        /// <summary>
        /// Hands a call to the program without holding the agent, in the order the agent made them: on the program's
        /// dispatcher (where a modal dialog keeps taking the next ones), else one after another.
        /// </summary>
        private void Deliver(Action call)
        {
            Action guarded = () =>
            {
                try
                {
                    call();
                }
                catch (Exception e)
                {
                    Console.WriteLine("HNetHostService: " + e.Message);
                }
            };
            if (appContext != null)
                appContext.Post(state => guarded(), null);
            else
                lock (this) delivered = delivered.ContinueWith(t => guarded());
        }

        // The agent's encoding of a relayed command (its Utility.AESEncrypt256): AES-256 CBC with PKCS7 padding, in
        // Base64; the key is the SHA-256 of the channel's URL and the IV its MD5.
        private static string AESDecrypt256(string content, string url)
        {
            byte[] urlBytes = Encoding.UTF8.GetBytes(url);
            using (RijndaelManaged aes = new RijndaelManaged { KeySize = 256, BlockSize = 128, Mode = CipherMode.CBC, Padding = PaddingMode.PKCS7 })
            using (SHA256 sha = SHA256.Create())
            using (MD5 md5 = MD5.Create())
            using (ICryptoTransform decryptor = aes.CreateDecryptor(sha.ComputeHash(urlBytes), md5.ComputeHash(urlBytes)))
            {
                byte[] cipher = Convert.FromBase64String(content);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
            }
        }
    }
}
