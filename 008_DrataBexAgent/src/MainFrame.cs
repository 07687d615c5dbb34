using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using DrataBex.Contract;

namespace DrataBex.Agent
{
    /// <summary>
    /// The agent's main window. It owns the channel registry, opens a duplex channel to each
    /// application host named on a command line and takes CallbackHandler's calls.
    /// Command line: "-U url" the host's service address, "-F key" once per function key it
    /// serves, "-B" when it takes background requests.
    /// </summary>
    public class MainFrame : Window
    {
        private static MainFrame s_Inst = null;

        private ChannelManager mChannelManager = new ChannelManager();
        private DispatcherTimer mIdleTimer = new DispatcherTimer();
        private ListBox mEventList = new ListBox();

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
            ChannelInfo info = new ChannelInfo();
            for (int i = 0; i < arguments.Length; i++)
            {
                if (arguments[i] == "-U" && i + 1 < arguments.Length) info.mHostUrl = arguments[++i];
                else if (arguments[i] == "-F" && i + 1 < arguments.Length) info.mFunctions.Add(arguments[++i]);
                else if (arguments[i] == "-B") info.mSupportBackground = true;
            }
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
        /// Lists an event in the window: 1 channel added, 2 channel removed, 4 data sent.
        /// </summary>
        public void updateUI(int type, String text, int value)
        {
            Dispatcher.BeginInvoke(new Action(() => mEventList.Items.Add(DateTime.Now.ToString("HH:mm:ss") + " [" + type + "] " + text)));
        }

        /// <summary>
        /// A packet for the phone. The phone link is not part of this build, so the packet is
        /// written to the event log.
        /// </summary>
        public void WriteData(String functionKey, String appName, String data)
        {
            DrataBexEventLog.Info("WriteData: " + functionKey + " " + appName + " " + data);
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
            mChannelManager.RemoveAllChannel();
            s_Inst = null;
        }
    }
}
