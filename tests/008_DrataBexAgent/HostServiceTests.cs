using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.Threading;
using DrataBex.Agent;
using DrataBex.Contract;
using Hnc.Frame;
using Xunit;

namespace Suite.Tests.DrataBexAgent
{
    [Collection("DrataBexAgent")]
    public class HostServiceTests
    {
        // What reached one end: the program's handlers, or the agent's callback (the phone's side).
        class Recorder : ICallback
        {
            readonly List<string> calls = new List<string>();

            public void Add(string call) { lock (calls) { calls.Add(call); Monitor.PulseAll(calls); } }
            public int IndexOf(string call) { lock (calls) return calls.IndexOf(call); }

            public bool WaitFor(string call)
            {
                lock (calls)
                {
                    while (!calls.Contains(call))
                        if (!Monitor.Wait(calls, 5000)) return false;
                    return true;
                }
            }

            public void Callback_TransmitData(string fk, string app, string s) { Add(fk + "|" + app + "|" + s); }
            public void Callback_RequestChannelDispose(string url) { }
            public void Callback_RequestFunctionEnable(string url, string functionKey, bool enable) { }
            public void Callback_RequestFunctionEnableState(string url, string functionKey) { }
        }

        [Fact]
        public void HostService_CarriesPacketsStatusAndRepliesBetweenTheAgentChannelAndTheProgram()
        {
            Recorder program = new Recorder();
            Recorder phone = new Recorder();
            ManualResetEvent dialogClosed = new ManualResetEvent(false);
            HNetHostService service = new HNetHostService("SmartInput",
                (sender, header, data, savePath) =>
                {
                    // A packet whose handler opens a modal dialog, and one that carries a file the program takes.
                    if (data == "Dialog") dialogClosed.WaitOne();
                    program.Add(header + "|" + data + "|" + (File.Exists(savePath ?? "") ? File.ReadAllText(savePath) : savePath));
                },
                (sender, status, functionKey) => program.Add(status + "|" + functionKey));
            // The agent's window can't run here: its channel is built below as MainFrame.createChannel builds it.
            service.AgentPath = null;
            ChannelInfo info = new ChannelInfo(service.Start("-F HFK_SI HFK_WC HFK_VC -B").Split(' '));
            DrataBexChannelInfo channel = new DrataBexChannelInfo(info);
            channel.SetFactoryNChannelCreate(new DuplexChannelFactory<INetworkService>(new InstanceContext(phone),
                new NetTcpBinding(SecurityMode.None) { SendTimeout = TimeSpan.FromSeconds(5) }, new EndpointAddress(info.mHostUrl)));
            ChannelManager manager = new ChannelManager();
            manager.AddChannel(info.mHostUrl, channel);
            manager.StartService(info.mHostUrl);
            try
            {
                Assert.Equal("SmartInput", channel.getAppName());
                Assert.True(channel.isSupported("HFK_WC"));

                string header = "SI&%=Z-%&0&%=Z-%&HFK_SI&%=Z-%&SmartInput&%=Z-%&401&%=Z-%&5";
                manager.getChannel("HCell", "HFK_SI").TransmitData(header, "Hello", "a.bin");
                Assert.True(program.WaitFor(header + "|Hello|a.bin"));

                manager.NotifyNetworkStatusAll(1);
                Assert.True(program.WaitFor("1|HFK_COM"));

                service.Send("HFK_SI", "401&%=X-%&");
                Assert.True(phone.WaitFor("HFK_SI|SmartInput|401&%=X-%&"));

                // A voice command the agent doesn't carry out itself is relayed encrypted as HNetVCControl relays it (its
                // window type can't load here) and reaches the program readable.
                string command = "VC&%=Z-%&0&%=Z-%&HFK_VC&%=Z-%&SmartInput&%=Z-%&601";
                INetworkService vcChannel = manager.getChannel("SmartInput", "HFK_VC");
                vcChannel.TransmitData(command, Utility.AESEncrypt256("OccurPageDown", manager.getChannelUrl(vcChannel)), null);
                Assert.True(program.WaitFor(command + "|OccurPageDown|"));

                // The agent isn't held while a handler waits on its dialog; the packets reach the program in order, and
                // the file of the next one is still there after the link deleted what the program hadn't taken.
                string file = Path.GetTempFileName();
                File.WriteAllText(file, "photo");
                manager.getChannel("SmartInput", "HFK_SI").TransmitData(header, "Dialog", null);
                manager.getChannel("SmartInput", "HFK_SI").TransmitData(header, "File", file);
                File.Delete(file);
                dialogClosed.Set();
                Assert.True(program.WaitFor(header + "|File|photo") && program.WaitFor(header + "|Dialog|"));
                Assert.True(program.IndexOf(header + "|Dialog|") < program.IndexOf(header + "|File|photo"));
            }
            finally
            {
                manager.RemoveAllChannel();
            }
        }
    }
}
