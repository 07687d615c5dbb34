using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

namespace CloudClipboardLib.Services.Netffice
{
    /// <summary>
    /// HTTP calls to the cloud API. Each request carries the session id in its header and the
    /// server address comes from the setting apiServer.
    /// </summary>
    class BaseNetfficeApiUtils
    {
        public const String DEFAULT_API_SERVER = "https://api.netffice24.com";
        public const String SESSION_HEADER = "x-zeropc-mapi-sid";
        public const String RESPONSE_CODE_SUCCESS = "00.000";
        public const int TIMEOUT = 5000;

        /// <summary>
        /// The cloud API server; appSettings "NetfficeApiServer" replaces the default address.
        /// </summary>
        public static String apiServer = ConfigurationManager.AppSettings["NetfficeApiServer"] ?? DEFAULT_API_SERVER;

        /// <summary>
        /// Puts the apiServer setting in place of the default address in a request URL.
        /// </summary>
        protected static String toServerUrl(String url)
        {
            if (url.StartsWith(DEFAULT_API_SERVER))
            {
                return apiServer.TrimEnd('/') + url.Substring(DEFAULT_API_SERVER.Length);
            }
            return url;
        }

        /**
        * 세션의 사용자 이름을 조회한다. 실패하면 null.
        **/
        public static String getUserName(String sesstionId)
        {
            if (String.IsNullOrEmpty(sesstionId))
            {
                return null;
            }
            try
            {
                String response = executeGet(DEFAULT_API_SERVER + "/os/mobile/userinfo", sesstionId);
                if (response == null)
                {
                    return null;
                }
                JToken responseObj = JObject.Parse(response);
                checkResponseCode((String)responseObj.SelectToken("code"), 16);
                return (String)responseObj.SelectToken("userName");
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Throws when the server's code is not the success code.
        /// </summary>
        protected static void checkResponseCode(String code, int errorCode)
        {
            if (code != RESPONSE_CODE_SUCCESS)
            {
                throw new MelleVanException(errorCode, "cloud API response code " + code);
            }
        }

        /// <summary>
        /// Returns the response text, or null when the request fails.
        /// </summary>
        protected static String executeGet(String url, String sesstionId)
        {
            try
            {
                using (WebResponse response = createRequest(url, sesstionId, "GET").GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Sends postDatas as a form and returns the response text, or null when the request fails.
        /// </summary>
        protected static String executePost(String url, String sesstionId, String contentType, Dictionary<String, String> postDatas)
        {
            try
            {
                List<String> fields = new List<String>();
                foreach (KeyValuePair<String, String> postData in postDatas)
                {
                    fields.Add(Utility.encodeUrl(postData.Key) + "=" + Utility.encodeUrl(postData.Value));
                }
                byte[] body = Encoding.UTF8.GetBytes(String.Join("&", fields));
                WebRequest request = createRequest(url, sesstionId, "POST");
                request.ContentType = contentType;
                request.ContentLength = body.Length;
                using (Stream reqStream = request.GetRequestStream())
                {
                    reqStream.Write(body, 0, body.Length);
                }
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Returns the response body as a stream, or null when the request fails.
        /// </summary>
        protected static Stream getInputStream(String url, String sesstionId)
        {
            try
            {
                MemoryStream result = new MemoryStream();
                using (WebResponse response = createRequest(url, sesstionId, "GET").GetResponse())
                using (Stream stream = response.GetResponseStream())
                {
                    stream.CopyTo(result);
                }
                result.Position = 0;
                return result;
            }
            catch (Exception)
            {
            }
            return null;
        }

        private static WebRequest createRequest(String url, String sesstionId, String method)
        {
            WebRequest request = WebRequest.Create(toServerUrl(url));
            request.Timeout = TIMEOUT;
            request.Method = method;
            request.Headers[SESSION_HEADER] = sesstionId;
            return request;
        }
    }
}
