/*
 * Keeps one DrataBexChannelInfo per host URL and fans operations out over them: adding or
 * replacing an entry, starting its service, closing one or all, broadcasting network status or
 * wake-up, and finding the channel that serves a function key. Lookups by URL check ExistChannel
 * first, so the dictionary indexer never meets a missing key. Apart from replacement in
 * AddChannel, a URL leaves the dictionary through RemoveChannel, RemoveAllChannel or a failed
 * StartService, and those paths close the channel first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrataBex.Contract;

namespace DrataBex.Agent{
    using DrataBexChannelInfoDictionary = Dictionary<String, DrataBexChannelInfo>;
    using HNetChannelInfoKVPair = KeyValuePair<String, DrataBexChannelInfo>;

    internal class ChannelManager {
        private DrataBexChannelInfoDictionary mChannelInfos = new DrataBexChannelInfoDictionary();
        public ChannelManager( )
        {
        }

        public bool isEmpty() {
            return mChannelInfos == null || mChannelInfos.Count( ) == 0;
        }

        public void AddChannel(String url, DrataBexChannelInfo info)
        {

            // Dictionary.Add throws on a duplicate key, so an existing entry for the URL is
            // dropped first; the old entry's channel is not closed here.
            if ( ExistChannel(url) ) {
                mChannelInfos.Remove(url);
            }
            mChannelInfos.Add(url, info);
        }

        public void RemoveChannel(String url)
        {
           if ( ExistChannel(url) ) {
               DrataBexChannelInfo info = mChannelInfos[url];
               // CloseChannel runs before the entry is dropped, aborting the proxy and closing its
               // factory.
               info.CloseChannel( );
               mChannelInfos.Remove(url);
           }
        }

        public void RemoveAllChannel()
        {
            if ( isEmpty() == false ) {
                try {
                    DrataBexChannelInfo info;
                    foreach (HNetChannelInfoKVPair item in mChannelInfos) {
                        info = mChannelInfos[item.Key];
                        // Each host gets a close event under the "HFK_COM" key while its channel
                        // is still open, and only then is the channel closed.
                        info.NotifyNetworkStatus((int)HNET_NETWORK_STATUS.HNET_NETWORK_EVENT_CLOSE, "HFK_COM", false);
                        info.CloseChannel( );
                    }

                    // Cleared only after the loop, since removing entries while enumerating the
                    // dictionary would throw. If any channel step throws, the catch logs it and
                    // every entry stays in the dictionary.
                    mChannelInfos.Clear( );
                }
                catch (Exception e) {
                    DrataBexEventLog.Fatal("RemoveAllChannel: e " + e);
                }
            }
        }

        public void NotifyNetworkStatusAll(int status)
        {
           if ( isEmpty() == false ) {
                DrataBexChannelInfo info;
                foreach (HNetChannelInfoKVPair item in mChannelInfos) {
                    info = mChannelInfos[item.Key];
                    info.NotifyNetworkStatus(status, "HFK_COM", false);
                }
            }
        }

        public void NotifyNetworkStatusAll(String functionKey, int status) {
            if ( isEmpty() == false ) {
                DrataBexChannelInfo info;
                foreach (HNetChannelInfoKVPair item in mChannelInfos) {
                    info = mChannelInfos[item.Key];
                    if ( info.isSupported(functionKey) ) {
                        info.NotifyNetworkStatus(status, functionKey, false);
                    }
                }
            }
        }

        /// <summary>
        /// Broadcasts to every channel supporting the key except the given proxy, compared by
        /// reference; an empty dictionary simply skips the loop.
        /// </summary>
        public void NotifyNetworkStatusAllExcludeChannel(INetworkService channel, String functionKey, int status ) {
           DrataBexChannelInfo info;

           foreach (HNetChannelInfoKVPair item in mChannelInfos) {
               info = mChannelInfos[item.Key];
               if ( info.mChannel != channel ) {
                    if ( info.isSupported(functionKey) ) {
                       info.NotifyNetworkStatus(status, functionKey, false);
                   }
               }
           }
       }

        public void WakeUpChannelAll()
        {
            if (isEmpty() == false)
            {
                DrataBexChannelInfo info;
                foreach (HNetChannelInfoKVPair item in mChannelInfos)
                {
                    info = mChannelInfos[item.Key];
                    info.WakeUp();
                }
            }
        }

        public void NotifyStatus(String url, String functionKey, int status, bool data)
        {
           if( isEmpty() == false && ExistChannel(url)) {
               DrataBexChannelInfo info = mChannelInfos[url];
               info.NotifyNetworkStatus(status, functionKey, data);
           }
        }

        public bool ExistChannel( String url ) {
            return mChannelInfos != null && mChannelInfos.ContainsKey(url);
        }

        public void StartService( String url ) {
            if ( isEmpty() == false && ExistChannel(url)) {
                DrataBexChannelInfo channel = mChannelInfos[url];
                try {
                    channel.StartService( );
                }
                catch {
                    // A start that throws drops the URL through RemoveChannel, which also closes
                    // the channel.
                    RemoveChannel(url);
                }
            }
        }

        /// <summary>
        /// Returns the first entry found that supports the function: an entry marked
        /// background-capable wins without any name check, otherwise the caller's AppName must
        /// contain the entry's application name, e.g. AppName "EditorMain" matches an entry named
        /// "Editor". The returned proxy may itself be null (logged), and null is also returned when
        /// no entry matches.
        /// </summary>
        public INetworkService getChannel(String AppName, String function)
        {
            DrataBexChannelInfo info;

            foreach (HNetChannelInfoKVPair item in mChannelInfos) {
                info = mChannelInfos[item.Key];
                if (info.isSupported(function)) {
                    if (info.isBackgroundSupport()) {
                        if (info.mChannel == null) {
                            DrataBexEventLog.Error("getChannel :: Channel is null");
                        }
                        return info.mChannel;
                    }

                    if (AppName != null && AppName.Contains(info.mApplicationName))
                    {
                        if (info.mChannel == null) {
                            DrataBexEventLog.Error("getChannel :: Channel is null");
                        }
                        return info.mChannel;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Reverse lookup: the URL key whose entry holds this exact proxy instance, or null.
        /// </summary>
        public string getChannelUrl(INetworkService channel) {
            DrataBexChannelInfo info;
            foreach (HNetChannelInfoKVPair item in mChannelInfos) {
                info = mChannelInfos[item.Key];
                if ( info.mChannel == channel ) {
                    return item.Key;
                }
            }

            return null;
        }

        public bool IsEnableOfFunction(String url, String functionKey)
        {
            if( ExistChannel(url)) {
                DrataBexChannelInfo info = mChannelInfos[url];
                if ( info != null ) {
                    return info.isSupported(functionKey);
                }
            }

            return false;
        }

        /// <summary>
        /// Enabling adds the key only when absent, so this path never adds a duplicate; disabling
        /// removes it. Unknown URLs are ignored.
        /// </summary>
        public void SetEnableOfFuction(String url, String functionKey, bool enable)
        {
            if ( ExistChannel(url) ) {
                DrataBexChannelInfo info = mChannelInfos[url];
                if (enable) {
                    if ( !info.isSupported(functionKey) ) {
                        info.AddFunction(functionKey);
                    }
                } else {
                    if (info.isSupported(functionKey)) {
                        info.RemoveFunction(functionKey);
                    }
                 }
            }
        }
    }
}
