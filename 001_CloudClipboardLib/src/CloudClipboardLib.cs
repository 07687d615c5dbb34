/*
 * Manages the cloud clipboard's login state through static helpers. logIn clears the local cloud
 * clipboard folder, resolves a user name for the session id and saves the account through
 * Utility.setCloudDataReg. initLogin later checks a session: first the one cached in accounData,
 * then the one read back from Utility, and it fills the cache when that check passes. Each login
 * method reports its outcome by calling the callback once before returning, not through a return
 * value.
 */
using System;
using CloudClipboardLib.Services;
using CloudClipboardLib.Services.Netffice;
using System.Web;
using System.Collections.Specialized;
using System.Threading;
using CloudClipboardLib.clipboard;
using System.Security.Cryptography;
using System.Globalization;

namespace CloudClipboardLib
{
    public class AccountData
    {
        public string accountName { get; set; }
        public string sesstionId { get; set; }
    }

    public class CloudUtils
    {
        /// <summary>
        /// Process-wide cache of the last account that passed a check. Only initLogin fills it, and
        /// later initLogin calls reuse it while its session is still active.
        /// </summary>
        public static AccountData accounData;
        

        public static CloudApi getCloudApi()
        {
            return new NetfficeApi();
        }

        public static void logIn(string sid, string type, AsyncBooleanResult callback)
        {
            try
            { 
                // Removes files cached for any earlier account before switching accounts. Any
                // failure, such as a missing folder, is swallowed so the login still proceeds.
                Utility.DeleteDirectory(CloudClipboardUtils.getCloudClipboardFolder());
            }
            catch { }
            string userName = BaseNetfficeApiUtils.getUserName(sid);
            // All three values must be non-empty and the store must succeed; every other case
            // falls through to callback(false).
            if (!string.IsNullOrEmpty(sid) && !string.IsNullOrEmpty(type) && !string.IsNullOrEmpty(userName))
            {
                if (Utility.setCloudDataReg(userName, sid, type))
                {
                    callback(true);
                    return;
                }
            }
            callback(false);
        }

        public static void logout(CloudApi api)
        {
            if (api != null)
            {
                api.logout();
            }
        }

        public static string getSessionId()
        {
            return Utility.getSessionId();
        }

        public static void initLogin(AsyncBooleanResult callback)
        {
            if (!Utility.IsNetworkAvailable())
            {
                callback(false);
                return;
            }

            // A cached session that is no longer active is not cleared here. Control falls through
            // to the stored values, which replace the cache only if their session is active.
            if (accounData != null && accounData.accountName != null && accounData.sesstionId != null)
            {
                bool active = NetfficeFileApiUtils.isActiveSession(accounData.sesstionId);
                if (active)
                {
                    callback(true);
                    return;
                }
            }
           
            string sessionId = Utility.getSessionId();
            string userName = Utility.getAccountName();
            if (!string.IsNullOrEmpty(sessionId) && !string.IsNullOrEmpty(userName))
            {
                bool active = NetfficeFileApiUtils.isActiveSession(sessionId);
                if (active)
                {
                    accounData = new AccountData();
                    accounData.accountName = userName;
                    accounData.sesstionId = sessionId;
                    callback(true);
                    return;
                }
            }
            callback(false);
        }

        public static NameValueCollection GetQueryStringParameters(Uri launchUri)
        {
            // HttpUtility decodes percent-escapes, and a key that appears more than once keeps all
            // its values under that one key.
            NameValueCollection coll = System.Web.HttpUtility.ParseQueryString(launchUri.Query);
            return coll;
        }

        public static string getNetfficeLoginUrl()
        { 
            string loginUrl = "https://www.netffice24.com/sign/in?redirect=/drive?external&lang=";
            // The two-letter language code of the current thread's culture is appended, so a
            // thread running under fr-FR yields a URL ending in lang=fr.
            CultureInfo ci = Thread.CurrentThread.CurrentCulture;
            return loginUrl + ci.TwoLetterISOLanguageName;
        }

    }
}
