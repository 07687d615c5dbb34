// Stands in for the cloud file API server (the /os/mobile/* endpoints) that 001_CloudClipboardLib calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json.Linq;

namespace CloudApiServer
{
    /// <summary>
    /// An HTTP server on 127.0.0.1 keeping the items in a folder. Item ids are "m:N" ("m:0" is the
    /// root); a request needs a session added with AddSession, as the browser sign-in would.
    /// Codes: "00.000" success, "01.001" unknown session (HTTP 401), "02.001" bad request, "03.001" no such item.
    /// </summary>
    public class LocalCloudApiServer : IDisposable
    {
        public const string SESSION_HEADER = "x-zeropc-mapi-sid";
        public const string ROOT_ID = "m:0";

        private readonly string storageFolder;
        private readonly Dictionary<string, string> sessions = new Dictionary<string, string>();
        private readonly Dictionary<string, string> itemPaths = new Dictionary<string, string>();
        private readonly Dictionary<string, string> descriptions = new Dictionary<string, string>();
        private readonly object sync = new object();
        private int nextId = 1;
        private HttpListener listener;
        private Thread thread;

        public LocalCloudApiServer(string storageFolder)
        {
            this.storageFolder = Path.GetFullPath(storageFolder);
            Directory.CreateDirectory(this.storageFolder);
            itemPaths[ROOT_ID] = "";
            registerFolder("");
        }

        /// <summary>Base address, such as http://127.0.0.1:PORT; set by Start.</summary>
        public string Url { get; private set; }

        /// <summary>Bytes reported as the storage quota.</summary>
        public long StorageQuota { get; set; } = 1L << 30;

        public void AddSession(string sessionId, string userName)
        {
            lock (sync) sessions[sessionId] = userName;
        }

        /// <summary>Starts on the given loopback port, or on a free one when port is 0.</summary>
        public void Start(int port = 0)
        {
            if (port == 0)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Url = "http://127.0.0.1:" + port;
            listener = new HttpListener();
            listener.Prefixes.Add(Url + "/");
            listener.Start();
            thread = new Thread(serve) { IsBackground = true };
            thread.Start();
        }

        public void Dispose()
        {
            if (listener != null)
            {
                listener.Close();
                listener = null;
            }
        }

        private void serve()
        {
            HttpListener current = listener;
            while (current != null && current.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = current.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    try
                    {
                        lock (sync) handle(context);
                    }
                    catch (Exception)
                    {
                        context.Response.StatusCode = 500;
                    }
                    context.Response.Close();
                }
                catch (Exception)
                {
                }
            }
        }

        private void handle(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string raw = request.RawUrl;
            int mark = raw.IndexOf('?');
            string endpoint = mark < 0 ? raw : raw.Substring(0, mark);
            var query = HttpUtility.ParseQueryString(mark < 0 ? "" : raw.Substring(mark + 1));
            var form = query;
            if (request.HttpMethod == "POST" && request.ContentType != null && request.ContentType.StartsWith("application/x-www-form-urlencoded"))
            {
                using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
                {
                    form = HttpUtility.ParseQueryString(reader.ReadToEnd());
                }
            }
            string sessionId = request.Headers[SESSION_HEADER];
            if (sessionId == null || !sessions.ContainsKey(sessionId))
            {
                context.Response.StatusCode = 401;
                reply(context, code("01.001"));
                return;
            }
            switch (endpoint)
            {
                case "/os/mobile/userinfo":
                    reply(context, code("00.000", "userName", sessions[sessionId]));
                    return;
                case "/os/mobile/zeroPCStorageSpace":
                    reply(context, code("00.000", "storageQuota", StorageQuota.ToString()));
                    return;
                case "/os/mobile/iteminfo":
                    replyItemInfo(context, query["fileId"]);
                    return;
                case "/os/mobile/list/ALL":
                    replyList(context, query["folderId"]);
                    return;
                case "/os/mobile/content":
                    replyContent(context, query["fileId"]);
                    return;
                case "/os/mobile/setFileDescription":
                    if (form["fileId"] == null || !itemPaths.ContainsKey(form["fileId"]))
                    {
                        reply(context, code("03.001"));
                        return;
                    }
                    descriptions[form["fileId"]] = form["description"];
                    reply(context, code("00.000"));
                    return;
                case "/os/mobile/createFolder":
                    replyCreateFolder(context, form["parentFolderId"], form["folderName"]);
                    return;
                case "/os/mobile/upload":
                    replyUpload(context, query["path"], query["name"]);
                    return;
                case "/os/mobile/delete":
                    replyDelete(context, form["sources"]);
                    return;
            }
            context.Response.StatusCode = 404;
        }

        private void replyItemInfo(HttpListenerContext context, string fileId)
        {
            string full = fullPath(fileId);
            if (full == null)
            {
                reply(context, code("03.001"));
                return;
            }
            // pathID: the drive, then the ids from the root down to the item, colons escaped.
            string pathId = "m/" + ROOT_ID.Replace(":", "%3A");
            string relative = "";
            foreach (string part in itemPaths[fileId].Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                relative = relative.Length == 0 ? part : relative + "/" + part;
                pathId += "/" + idOf(relative).Replace(":", "%3A");
            }
            JObject info = itemJson(fileId);
            info["isdir"] = info["dir"];
            info["lastModified"] = info["gmtModified"];
            info["pathID"] = pathId;
            info["path"] = "/" + itemPaths[fileId];
            info["description"] = descriptions.ContainsKey(fileId) ? descriptions[fileId] : null;
            JObject result = code("00.000");
            result["info"] = info;
            reply(context, result);
        }

        private void replyList(HttpListenerContext context, string folderId)
        {
            string full = fullPath(folderId);
            if (full == null || !Directory.Exists(full))
            {
                reply(context, code("03.001"));
                return;
            }
            JArray data = new JArray();
            foreach (string entry in Directory.GetFileSystemEntries(full).OrderBy(e => e, StringComparer.Ordinal))
            {
                data.Add(itemJson(register(relativeOf(entry))));
            }
            JObject result = code("00.000");
            result["data"] = data;
            reply(context, result);
        }

        private void replyContent(HttpListenerContext context, string fileId)
        {
            string full = fullPath(fileId);
            if (full == null || !File.Exists(full))
            {
                context.Response.StatusCode = 404;
                return;
            }
            byte[] bytes = File.ReadAllBytes(full);
            context.Response.ContentType = "application/octet-stream";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        private void replyCreateFolder(HttpListenerContext context, string parentFolderId, string folderName)
        {
            string parent = fullPath(parentFolderId);
            if (parent == null || !Directory.Exists(parent))
            {
                reply(context, code("03.001"));
                return;
            }
            if (!isPlainName(folderName))
            {
                reply(context, code("02.001"));
                return;
            }
            Directory.CreateDirectory(Path.Combine(parent, folderName));
            JObject result = code("00.000");
            result["result"] = itemJson(register(join(itemPaths[parentFolderId], folderName)));
            reply(context, result);
        }

        private void replyUpload(HttpListenerContext context, string path, string name)
        {
            string folder = path == null ? null : path.Trim('/');
            if (folder == null || !isPlainName(name) || !Directory.Exists(Path.Combine(storageFolder, folder)) || fullPath(idOf(folder)) == null)
            {
                reply(context, code("03.001"));
                return;
            }
            byte[] body;
            using (MemoryStream buffer = new MemoryStream())
            {
                context.Request.InputStream.CopyTo(buffer);
                body = buffer.ToArray();
            }
            string contentType = context.Request.ContentType ?? "";
            int boundaryAt = contentType.IndexOf("boundary=");
            byte[] headerEnd = Encoding.ASCII.GetBytes("\r\n\r\n");
            int start = indexOf(body, headerEnd, 0);
            int end = boundaryAt < 0 ? -1 : lastIndexOf(body, Encoding.ASCII.GetBytes("\r\n--" + contentType.Substring(boundaryAt + 9)));
            if (start < 0 || end < start + 4)
            {
                reply(context, code("02.001"));
                return;
            }
            string relative = join(folder, name);
            using (FileStream file = File.Create(Path.Combine(storageFolder, relative)))
            {
                file.Write(body, start + 4, end - start - 4);
            }
            JObject result = code("00.000");
            result["result"] = itemJson(register(relative));
            reply(context, result);
        }

        private void replyDelete(HttpListenerContext context, string sources)
        {
            List<string> ids;
            try
            {
                ids = JArray.Parse(sources).Select(id => (string)id).ToList();
            }
            catch (Exception)
            {
                reply(context, code("02.001"));
                return;
            }
            if (ids.Any(id => id == ROOT_ID || fullPath(id) == null))
            {
                reply(context, code("03.001"));
                return;
            }
            foreach (string id in ids)
            {
                string full = fullPath(id);
                if (Directory.Exists(full)) Directory.Delete(full, true);
                else if (File.Exists(full)) File.Delete(full);
                string prefix = itemPaths[id] + "/";
                foreach (string gone in itemPaths.Keys.Where(k => k == id || itemPaths[k].StartsWith(prefix)).ToList())
                {
                    itemPaths.Remove(gone);
                    descriptions.Remove(gone);
                }
            }
            reply(context, code("00.000"));
        }

        private JObject itemJson(string id)
        {
            string full = fullPath(id);
            bool dir = Directory.Exists(full);
            DateTime modified = dir ? Directory.GetLastWriteTimeUtc(full) : File.GetLastWriteTimeUtc(full);
            JObject item = new JObject();
            item["id"] = id;
            item["name"] = Path.GetFileName(itemPaths[id]);
            item["size"] = (dir ? 0 : new FileInfo(full).Length).ToString();
            item["dir"] = dir ? "true" : "false";
            item["gmtModified"] = ((long)(modified - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds).ToString();
            return item;
        }

        /// <summary>The file or folder of an id, or null when the id or its item is unknown.</summary>
        private string fullPath(string id)
        {
            if (id == null || !itemPaths.ContainsKey(id))
            {
                return null;
            }
            string full = Path.Combine(storageFolder, itemPaths[id].Replace('/', Path.DirectorySeparatorChar));
            return File.Exists(full) || Directory.Exists(full) ? full : null;
        }

        private string idOf(string relative)
        {
            return itemPaths.FirstOrDefault(pair => pair.Value == relative).Key;
        }

        private string register(string relative)
        {
            string id = idOf(relative);
            if (id == null)
            {
                id = "m:" + nextId++;
                itemPaths[id] = relative;
            }
            return id;
        }

        private void registerFolder(string relative)
        {
            foreach (string entry in Directory.GetFileSystemEntries(Path.Combine(storageFolder, relative)))
            {
                string child = register(relativeOf(entry));
                if (Directory.Exists(entry)) registerFolder(itemPaths[child]);
            }
        }

        private string relativeOf(string full)
        {
            return full.Substring(storageFolder.Length).TrimStart(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '/');
        }

        private static string join(string folder, string name)
        {
            return folder.Length == 0 ? name : folder + "/" + name;
        }

        private static bool isPlainName(string name)
        {
            return !string.IsNullOrEmpty(name) && name != "." && name != ".." && name.IndexOfAny(new[] { '/', '\\' }) < 0 && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }

        private static JObject code(string value, string name = null, string field = null)
        {
            JObject result = new JObject();
            result["code"] = value;
            if (name != null) result[name] = field;
            return result;
        }

        private static void reply(HttpListenerContext context, JObject json)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(json.ToString());
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        private static int indexOf(byte[] data, byte[] pattern, int from)
        {
            for (int i = from; i <= data.Length - pattern.Length; i++)
            {
                int j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j]) j++;
                if (j == pattern.Length) return i;
            }
            return -1;
        }

        private static int lastIndexOf(byte[] data, byte[] pattern)
        {
            int found = -1;
            for (int at = indexOf(data, pattern, 0); at >= 0; at = indexOf(data, pattern, at + 1)) found = at;
            return found;
        }
    }
}
