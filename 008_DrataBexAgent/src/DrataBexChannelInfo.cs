/*
 * Extends ChannelInfo with a WCF duplex channel to the host and the factory that made it.
 * SetFactoryNChannelCreate stores the factory and creates the proxy; StartService then binds the
 * service and subscribes to the proxy's Faulted event. On a fault, ChannelFaultedEventHandler
 * shuts the old proxy, makes a new one from the stored factory and starts it again, while a bind
 * that throws raises mChannelRemoveRequestHandler with the host URL. CloseChannel aborts the
 * proxy, closes the factory and clears both fields.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using DrataBex.Contract;

namespace DrataBex.Agent
{
    internal class DrataBexChannelInfo : ChannelInfo
    {
        public INetworkService mChannel;
        public DuplexChannelFactory<INetworkService> mDCF;

        public delegate void HNetChannelRemoveRequestHandler(Object sender, String url);

        public event HNetChannelRemoveRequestHandler mChannelRemoveRequestHandler;

        public DrataBexChannelInfo(ChannelInfo info) : base( )
        {
            // getAppName fills in a missing name from the URL's last '/' segment, e.g.
            // "a/b/Editor" gives "Editor".
            this.mApplicationName = info.getAppName();
            this.mHostUrl = info.mHostUrl;
            this.mSupportBackground = info.mSupportBackground;
            // The list is shared, not copied, so AddFunction and RemoveFunction also change the
            // source ChannelInfo's functions.
            this.mFunctions = info.mFunctions;
        }

        public DrataBexChannelInfo(String appName, String url, String functionKey)
        {
            mApplicationName = appName;
            mHostUrl = url;
            mSupportBackground = false;
            mFunctions.Add(functionKey);
        }

        public DrataBexChannelInfo(String AppName, String HostUrl, bool supportBackground)
            : base(AppName, HostUrl, supportBackground)
        {
        }

        public void AddFunction(String function)
        {
            mFunctions.Add(function);
        }

        public void RemoveFunction(String fuction)
        {
            mFunctions.Remove(fuction);
        }

        public void SetFactoryNChannelCreate(DuplexChannelFactory<INetworkService> mdcf)
        {
            mDCF = mdcf;
            mChannel = mDCF.CreateChannel();
        }

        public void ChannelFaultedEventHandler(Object sender, EventArgs e)
        {
            DrataBexEventLog.Debug("NHetComChannelInfo: ChannelFaultedEventHandler " + e);

            IClientChannel channel = (IClientChannel)sender;
            ICommunicationObject comm = channel as ICommunicationObject;
            try
            {
                // Unsubscribed first so this handler does not stay attached to the faulted proxy;
                // if Close or Dispose throws, Abort tears the channel down instead.
                comm.Faulted -= new EventHandler(ChannelFaultedEventHandler);
                ((ICommunicationObject)channel).Close();
                channel.Dispose();
            }catch
            {
                channel.Abort();
            }

            // 채널을 생성한다.
            try
            {
                DrataBexEventLog.Debug("ChannelFaultedEventHandler : Re-StartService()");
                // The new proxy comes from the same stored factory; StartService binds it and
                // attaches this handler again. Any failure here is logged, not thrown.
                mChannel = mDCF.CreateChannel();
                StartService();
            }
            catch (Exception ex)
            {
                DrataBexEventLog.Fatal("NHetComChannelInfo: ChannelFaultedEventHandler Channel start failed..." + ex);
            }
        }

        public void FactoryFaultedEventHandler(Object sender, EventArgs e)
        {
            DrataBexEventLog.Debug("NHetComChannelInfo:FactoryFaultedEventHandler");
            ChannelFactory factory = (ChannelFactory)sender;
            try
            {
                factory.Close();
            }
            catch
            {
                factory.Abort();
            }
        }

        public bool isBackgroundSupport()
        {
            return mSupportBackground;
        }

        public void StartService()
        {
            if (mChannel != null)
            {
                try
                {
                    mChannel.BindService();
                    ICommunicationObject comm = this.mChannel as ICommunicationObject;
                    // Faulted is subscribed only after BindService succeeds; a bind that throws
                    // goes to the catch, which asks subscribers to remove this channel.
                    comm.Faulted += new EventHandler(ChannelFaultedEventHandler);
                    DrataBexEventLog.Debug("StartService :complete");
                }
                catch (Exception e)
                {
                    DrataBexEventLog.Fatal("StartService : exception = " + e);
                    if (mChannelRemoveRequestHandler != null)
                    {
                        mChannelRemoveRequestHandler(this, mHostUrl);
                    }
                }
            }
        }

        public void NotifyNetworkStatus(int status, String functionKey, bool data)
        {
            DrataBexEventLog.Debug("NotifyNetworkStatus()");

            if (mChannel != null)
            {
                try
                {
                    // Errors are logged, not thrown, so a broadcast over several channels still
                    // reaches the rest when one host fails.
                    mChannel.NotifyStatus(status, functionKey, data);
                }
                catch (Exception e)
                {
                    DrataBexEventLog.Error("NotifyNetworkStatus: e = " + e);
                }
            }
        }

        public void WakeUp()
        {
            DrataBexEventLog.Debug("WakeUp()");

            if (mChannel != null)
            {
                try
                {
                    mChannel.WakeUp();
                }
                catch (Exception e)
                {
                    DrataBexEventLog.Error("WakeUp: e = " + e);
                }
            }
        }

        public void CloseChannel()
        {
            DrataBexEventLog.Debug("CloseChannel()");

            if (mChannel != null)
            {
                IClientChannel channel = (IClientChannel)mChannel;
                try
                {
                    // Abort ends the proxy at once without a graceful close.
                    channel.Abort();
                }
                catch
                {
                    channel.Abort();
                }
            }

            if (mDCF != null)
            {
                try
                {
                    mDCF.Close();
                    mDCF = null;
                }
                catch
                {
                    // If the graceful Close throws, the factory is aborted before Close is called
                    // again.
                    mDCF.Abort();
                    mDCF.Close();
                    mDCF = null;
                }
            }

            // With mChannel null, StartService, NotifyNetworkStatus and WakeUp do nothing for this
            // entry.
            mChannel = null;
        }

        /// <summary>
        /// Exact, case-sensitive match against each enabled function key; an empty list returns
        /// false.
        /// </summary>
        public bool isSupported(String functions)
        {
            foreach (String function in mFunctions)
            {
                if (functions == function)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
