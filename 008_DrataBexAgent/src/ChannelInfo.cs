using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
namespace DrataBex.Agent
{
    /// <summary>
    /// Describes one application endpoint: its URL, its name, whether it takes background requests,
    /// and the function keys it serves.
    /// </summary>
    internal class ChannelInfo
    {
        public String mHostUrl;
        public String mApplicationName;
        public bool mSupportBackground;
        public List<String> mFunctions = new List<String>();

        public ChannelInfo()
        {
            ;
        }

        /// <summary>
        /// An agent command line: "-U url" the host's service address, "-F key..." the function keys
        /// it serves (every argument up to the next option), "-B" when it takes background requests.
        /// </summary>
        public ChannelInfo(String[] arguments)
        {
            String option = null;
            foreach (String argument in arguments)
            {
                if (argument.StartsWith("-")) option = argument;
                else if (option == "-U") mHostUrl = argument;
                else if (option == "-F") mFunctions.Add(argument);
                if (argument == "-B") mSupportBackground = true;
            }
        }

        public ChannelInfo(String AppName, String HostUrl, bool supportBackground)
        {
            mApplicationName = AppName;
            mHostUrl = HostUrl;
            mSupportBackground = supportBackground;
        }

        public String getAppName()
        {
            if (mApplicationName == null && mHostUrl != null)
            {
                mApplicationName = mHostUrl.Split('/').Last();
            }

            return mApplicationName;
        }
    }
}
