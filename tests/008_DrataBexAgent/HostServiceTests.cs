using System;
using System.Collections.Generic;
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
            HNetHostService service = new HNetHostService("SmartInput",
                (sender, header, data, savePath) => program.Add(header + "|" + data + "|" + savePath),
                (sender, status, functionKey) => program.Add(status + "|" + functionKey));
            // The agent's window can't run here: its channel is built below as MainFrame.createChannel builds it.
            service.AgentPath = null;
            ChannelInfo info = new ChannelInfo(service.Start("-F HFK_SI HFK_WC -B").Split(' '));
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
            }
            finally
            {
                manager.RemoveAllChannel();
            }
        }
    }
}
