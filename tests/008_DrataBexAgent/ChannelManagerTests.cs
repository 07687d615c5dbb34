using System;
using System.ServiceModel;
using DrataBex.Agent;
using DrataBex.Contract;
using Xunit;

namespace Suite.Tests.DrataBexAgent
{
    [Collection("DrataBexAgent")]
    public class ChannelManagerTests
    {
        // Registers a channel the way MainFrame.createChannel does.
        static DrataBexChannelInfo Connect(ChannelManager manager, string url, string function, bool background)
        {
            DrataBexChannelInfo info = new DrataBexChannelInfo(new ChannelInfo(null, url, background));
            info.AddFunction(function);
            info.SetFactoryNChannelCreate(new DuplexChannelFactory<INetworkService>(
                new InstanceContext(new NullCallback()), new NetTcpBinding(SecurityMode.None) { SendTimeout = TimeSpan.FromSeconds(3) },
                new EndpointAddress(url)));
            manager.AddChannel(url, info);
            manager.StartService(url);
            return info;
        }

        [Fact]
        public void Channel_BindsNotifiesAndClosesOverLoopbackHost()
        {
            using (LoopbackHost host = new LoopbackHost("SmartInput"))
            {
                ChannelManager manager = new ChannelManager();
                DrataBexChannelInfo info = Connect(manager, host.Url, "HFK_SI", true);
                Assert.True(host.WaitFor("Bind"));
                Assert.Equal("SmartInput", info.getAppName());

                manager.NotifyStatus(host.Url, "HFK_SI", 1, true);
                manager.WakeUpChannelAll();
                Assert.True(host.WaitFor("Status 1 HFK_SI True"));
                Assert.True(host.WaitFor("WakeUp"));

                manager.RemoveAllChannel();
                Assert.True(host.WaitFor("Status 4 HFK_COM False"));
                Assert.True(manager.isEmpty());
                Assert.Null(info.mChannel);
            }
        }

        [Fact]
        public void StartService_HostGone_AsksToRemoveTheChannel()
        {
            ChannelManager manager = new ChannelManager();
            string removed = null;
            string url;
            using (LoopbackHost host = new LoopbackHost("HWord"))
            {
                url = host.Url;
                DrataBexChannelInfo info = Connect(manager, url, "HFK_VC", false);
                info.mChannelRemoveRequestHandler += (sender, u) => manager.RemoveChannel(removed = u);
            }

            manager.StartService(url);

            Assert.Equal(url, removed);
            Assert.False(manager.ExistChannel(url));
        }

        class FakeService : INetworkService
        {
            public string Last;
            public void BindService() { }
            public void NotifyStatus(int status, string functionKey, bool data) { Last = status + " " + functionKey; }
            public void WakeUp() { }
            public void TransmitData(string header, string content, string savePath) { }
        }

        static FakeService Add(ChannelManager manager, string url, string app, string function, bool background)
        {
            DrataBexChannelInfo info = new DrataBexChannelInfo(app, url, function);
            info.mSupportBackground = background;
            info.mChannel = new FakeService();
            manager.AddChannel(url, info);
            return (FakeService)info.mChannel;
        }

        [Fact]
        public void GetChannel_PicksBackgroundOrNamedAppSupportingTheFunction()
        {
            ChannelManager manager = new ChannelManager();
            FakeService word = Add(manager, "u1", "HWord", "HFK_VC", false);
            FakeService input = Add(manager, "u2", "SmartInput", "HFK_SI", true);

            Assert.Same(word, manager.getChannel("HWordViewer", "HFK_VC"));
            Assert.Null(manager.getChannel("HCell", "HFK_VC"));
            Assert.Same(input, manager.getChannel("HCell", "HFK_SI"));
            Assert.Null(manager.getChannel("HWord", "HFK_NONE"));
            Assert.Equal("u2", manager.getChannelUrl(input));
        }

        [Fact]
        public void FunctionEnable_AddsRemovesWithoutDuplicatesAndNotifiesOnlySupporters()
        {
            ChannelManager manager = new ChannelManager();
            FakeService word = Add(manager, "u1", "HWord", "HFK_VC", false);
            FakeService cell = Add(manager, "u2", "HCell", "HFK_SI", false);

            manager.SetEnableOfFuction("u2", "HFK_VC", true);
            manager.SetEnableOfFuction("u2", "HFK_VC", true);
            manager.SetEnableOfFuction("u9", "HFK_VC", true);
            Assert.True(manager.IsEnableOfFunction("u2", "HFK_VC"));

            manager.NotifyNetworkStatusAllExcludeChannel(word, "HFK_VC", 1);
            Assert.Null(word.Last);
            Assert.Equal("1 HFK_VC", cell.Last);

            manager.SetEnableOfFuction("u2", "HFK_VC", false);
            Assert.False(manager.IsEnableOfFunction("u2", "HFK_VC"));
            manager.NotifyNetworkStatusAll("HFK_VC", 2);
            Assert.Equal("2 HFK_VC", word.Last);
            Assert.Equal("1 HFK_VC", cell.Last);
        }
    }
}
