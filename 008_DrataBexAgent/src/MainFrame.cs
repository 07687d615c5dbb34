using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using DrataBex.Contract;
using PhoneLink;

namespace DrataBex.Agent
{
    /// <summary>
    /// The agent's main window. It owns the channel registry, opens a duplex channel to each
    /// application host named on a command line (see ChannelInfo) and takes CallbackHandler's calls.
    /// It hands the phone link's packets on to the hosts and the hosts' data to the phone.
    /// </summary>
    public class MainFrame : Window
    {
        private static MainFrame s_Inst = null;

        private ChannelManager mChannelManager = new ChannelManager();
        private DispatcherTimer mIdleTimer = new DispatcherTimer();
        private ListBox mEventList = new ListBox();
        private HNetVCControl mVCControl;
        private PhoneLinkDevice mPhoneLink = new PhoneLinkDevice();

        public event EventHandler frameExitEvent;

        public MainFrame()
        {
            s_Inst = this;
            new DrataBexEventLog();

            Title = "DrataBex Agent";
            Width = 480;
            Height = 320;
            Content = mEventList;

            // After a minute without data the hosts are woken up.
            mIdleTimer.Interval = TimeSpan.FromMinutes(1);
            mIdleTimer.Tick += (s, e) => mChannelManager.WakeUpChannelAll();
            mIdleTimer.Start();

            mVCControl = new HNetVCControl(this);
            mPhoneLink.PacketReceived += ReceivePacket;
            mPhoneLink.StatusChanged += status => Dispatcher.BeginInvoke(new Action(() => mChannelManager.NotifyNetworkStatusAll(status)));
            mPhoneLink.Start();
        }

        public static MainFrame GetInst()
        {
            return s_Inst;
        }

        public void createChannel(ReadOnlyCollection<string> arguments)
        {
            createChannel(arguments.ToArray());
        }

        public void createChannel(string[] arguments)
        {
            ChannelInfo info = new ChannelInfo(arguments);
            if (info.mHostUrl == null) return;

            DrataBexChannelInfo channelInfo = new DrataBexChannelInfo(info);
            DuplexChannelFactory<INetworkService> factory = new DuplexChannelFactory<INetworkService>(
                new InstanceContext(new CallbackHandler()), new NetTcpBinding(SecurityMode.None), new EndpointAddress(info.mHostUrl));
            factory.Faulted += channelInfo.FactoryFaultedEventHandler;
            channelInfo.mChannelRemoveRequestHandler += (sender, url) => removeChannel(url);
            channelInfo.SetFactoryNChannelCreate(factory);

            // A host starting again under the same URL gets a new channel; the old one is closed.
            mChannelManager.RemoveChannel(info.mHostUrl);
            mChannelManager.AddChannel(info.mHostUrl, channelInfo);
            updateUI(1, info.mHostUrl, 0);
            mChannelManager.StartService(info.mHostUrl);
            // A host that comes while the phone is connected is told so, as the others were.
            if (mPhoneLink.IsConnected) mChannelManager.NotifyStatus(info.mHostUrl, "HFK_COM", 1, false);
        }

        /// <summary>
        /// A packet from the phone link, on the link's thread. The header's fields, split as
        /// HNetVCControl splits them, name the function key (2) and the application (3). A voice
        /// control packet goes to HNetVCControl with that application's channel; any other goes
        /// straight to the channel serving its function key, with the file the link kept it in.
        /// </summary>
        public void ReceivePacket(String header, String content, String savePath)
        {
            String[] values = header.Split(new String[] { "&%=Z-%&" }, StringSplitOptions.RemoveEmptyEntries);
            if (values.Length < 5) return;

            INetworkService channel = null;
            String url = null;
            Dispatcher.Invoke(new Action(() =>
            {
                channel = mChannelManager.getChannel(values[3], values[2]);
                url = mChannelManager.getChannelUrl(channel);
                updateUI(3, header, 0);
            }));

            if (values[2] == "HFK_VC") mVCControl.handleMessage(channel, header, content, url);
            else if (channel != null) channel.TransmitData(header, content, savePath);
        }

        /// <summary>
        /// With no host left the agent has nothing to serve, so it asks to exit.
        /// </summary>
        public void removeChannel(String url)
        {
            mChannelManager.RemoveChannel(url);
            updateUI(2, url, 0);
            if (mChannelManager.isEmpty())
            {
                Dispatcher.BeginInvoke(new Action(() => frameExitEvent?.Invoke(this, EventArgs.Empty)));
            }
        }

        public void SetEnableOfFuction(String url, String functionKey, bool enable)
        {
            mChannelManager.SetEnableOfFuction(url, functionKey, enable);
        }

        public bool IsEnableOfFunction(String url, String functionKey)
        {
            return mChannelManager.IsEnableOfFunction(url, functionKey);
        }

        /// <summary>
        /// Lists an event in the window: 1 channel added, 2 channel removed, 3 packet received, 4 data sent.
        /// </summary>
        public void updateUI(int type, String text, int value)
        {
            Dispatcher.BeginInvoke(new Action(() => mEventList.Items.Add(DateTime.Now.ToString("HH:mm:ss") + " [" + type + "] " + text)));
        }

        /// <summary>
        /// A packet for the phone, sent over the phone link.
        /// </summary>
        public void WriteData(String functionKey, String appName, String data)
        {
            DrataBexEventLog.Info("WriteData: " + functionKey + " " + appName + " " + data);
            mPhoneLink.Send(functionKey, appName, data);
        }

        public void ResetTimer()
        {
            Dispatcher.Invoke(new Action(() =>
            {
                mIdleTimer.Stop();
                mIdleTimer.Start();
            }));
        }

        public void Dispose()
        {
            mIdleTimer.Stop();
            mPhoneLink.Dispose();
            mChannelManager.RemoveAllChannel();
            s_Inst = null;
        }
    }
}
