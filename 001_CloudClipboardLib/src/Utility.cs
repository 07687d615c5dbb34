using System;
using System.IO;
using System.Text;
using System.Web;
using Microsoft.Win32;
using System.Net.NetworkInformation;

namespace CloudClipboardLib
{
    /// <summary>
    /// Helpers shared by the cloud services: URL encoding, time, local folders and the saved
    /// session kept in the current user's registry.
    /// </summary>
    public class Utility
    {
        public const string CLOUD_DATA_KEY = @"Software\CloudClipboard";
        public const string ACCOUNT_NAME_VALUE = "AccountName";
        public const string SESSION_ID_VALUE = "SessionId";
        public const string CLOUD_TYPE_VALUE = "CloudType";

        public static string encodeUrl(string value)
        {
            return HttpUtility.UrlEncode(value, Encoding.UTF8);
        }

        public static long currentTimeMillis()
        {
            return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
        }

        public static bool IsNetworkAvailable()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }

        public static void DeleteDirectory(string path)
        {
            if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }
        }

        /// <summary>
        /// Saves the signed-in account, its session id and the service type. Returns false when
        /// the registry can't be written.
        /// </summary>
        public static bool setCloudDataReg(string accountName, string sessionId, string type)
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(CLOUD_DATA_KEY))
                {
                    key.SetValue(ACCOUNT_NAME_VALUE, accountName ?? "");
                    key.SetValue(SESSION_ID_VALUE, sessionId ?? "");
                    key.SetValue(CLOUD_TYPE_VALUE, type ?? "");
                }
                return true;
            }
            catch
            {
            }
            return false;
        }

        public static string getSessionId()
        {
            return getCloudDataReg(SESSION_ID_VALUE);
        }

        public static string getAccountName()
        {
            return getCloudDataReg(ACCOUNT_NAME_VALUE);
        }

        private static string getCloudDataReg(string name)
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(CLOUD_DATA_KEY))
                {
                    return key == null ? null : key.GetValue(name) as string;
                }
            }
            catch
            {
            }
            return null;
        }
    }
}
