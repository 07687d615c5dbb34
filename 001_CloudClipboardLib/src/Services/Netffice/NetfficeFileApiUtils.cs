/*
 * Static helpers call a cloud storage service's mobile web API and map its JSON replies onto
 * CloudFileInfo objects. Most public methods first check that the shared CloudUtils.accounData
 * holds a non-empty session id. They then build an endpoint URL or form fields and call the
 * base-class GET or POST helpers with that id. Each reply's code goes to checkResponseCode before
 * any fields are read, and a null reply from those helpers gives null, false or zero.
 * isActiveSession uses getFileInfo as a probe, and uploadFile calls the item-info endpoint to turn
 * the destination id into a path before it streams a hand-built multipart body.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Threading;

namespace CloudClipboardLib.Services.Netffice
{
    /// <summary>
    /// Has only static members, so callers need no instance and share state only through
    /// CloudUtils.accounData.
    /// </summary>
    class NetfficeFileApiUtils : BaseNetfficeApiUtils
    {
        /**
        * 파일의 id를 이용하여 파일 내용을 조회한다.
        *
        * 파라메터명	필수 여부	설명                    예
        * fileId	    *	    조회할 파일의 id         {id value}
        *
        **/
        public static Stream getFileContent(string fileId)
        {
            // Without account data or a session id no request is made and the caller gets null.
            if (CloudUtils.accounData == null)
            {
                return null;
            }
            if (String.IsNullOrEmpty(CloudUtils.accounData.sesstionId))
            {
                return null;
            }
            String u = "https://api.netffice24.com/os/mobile/content";
            // The id is URL-encoded because it goes into the query string, and the stream from
            // getInputStream is returned directly for the caller to read and dispose.
            u += "?fileId=" + Utility.encodeUrl(fileId);
            return getInputStream(u, CloudUtils.accounData.sesstionId);
        }

        /**
        * 파일 저장용량을 조회한다.
        **/
        public static ulong getStorageSpace()
        {
            if (CloudUtils.accounData == null)
            {
                return 0;
            }
            if (String.IsNullOrEmpty(CloudUtils.accounData.sesstionId))
            {
                return 0;
            }
            String u = "https://api.netffice24.com/os/mobile/zeroPCStorageSpace";
            try
            {
                // A null reply, an exception from parsing or checkResponseCode, or a quota that
                // won't parse all end in 0, so 0 also stands for "unknown".
                String response = executeGet(u, CloudUtils.accounData.sesstionId);
                if (response == null)
                {
                    return 0;
                }
                JToken responseObj = JObject.Parse(response);
                String code = (String)responseObj.SelectToken("code");
                checkResponseCode(code, 16);
                // storageQuota arrives as a JSON string, e.g. "1073741824", which is converted to
                // the number 1073741824.
                return Convert.ToUInt64((String)responseObj.SelectToken("storageQuota"));
            }
            catch
            {
            }
            return 0;
        }

        /**
        * 파일 또는 폴더의 Information을 가져온다.
        **/
        public static CloudFileInfo getFileInfo(String fileId)
        {
            if (CloudUtils.accounData == null)
            {
                return null;
            }
            if (String.IsNullOrEmpty(CloudUtils.accounData.sesstionId))
            {
                return null;
            }
            // Passes the shared session id to the two-argument overload, so both overloads parse
            // replies the same way.
            return getFileInfo(CloudUtils.accounData.sesstionId, fileId);
        }

        /**
        * 파일 또는 폴더의 Information을 가져온다.
        **/
        public static CloudFileInfo getFileInfo(String sesstionId, String fileId)
        {
            // An empty session id or file id returns null without a network call.
            if (String.IsNullOrEmpty(sesstionId))
            {
                return null;
            }
            if (String.IsNullOrEmpty(fileId))
            {
                return null;
            }
            String url = "https://api.netffice24.com/os/mobile/iteminfo";
            url += "?fileId=" + Utility.encodeUrl(fileId);
            // result stays null until the info object is read, so an exception caught below before
            // that point still yields null; after that point the object is returned with whatever
            // fields were already set.
            CloudFileInfo result = null;
            try
            {
                String response = executeGet(url, sesstionId);
                if (response == null)
                {
                    return null;
                }
                JToken responseObj = JObject.Parse(response);
                String code = (String)responseObj.SelectToken("code");
                checkResponseCode(code, 16);
                // Replies with code 03.001 or 01.001 give null rather than an object, even when
                // checkResponseCode returns normally for them.
                if (code.Equals("03.001") || code.Equals("01.001"))
                {
                    return null;
                }

                JToken info = responseObj.SelectToken("info");
                result = new CloudFileInfo();
                result.bytes = (Convert.ToInt64((String)info.SelectToken("size")));
                result.isDir = Convert.ToBoolean((String)info.SelectToken("isdir"));
                result.lastModified = (Convert.ToInt64((String)info.SelectToken("lastModified")));

                String pathID = (String)info.SelectToken("pathID");
                // %3A is decoded to a colon so pathID can be compared with ids such as m:0, which
                // keep their colons.
                pathID = pathID.Replace("%3A", ":");
                if (pathID.Contains("/"))
                {
                    // The prefix is the file id up to its last colon, followed by a slash; e.g.
                    // fileId "m:12" gives "m/", so pathID "m/5/12" passes and "x/12" returns null.
                    String prefix = fileId.Substring(0, fileId.LastIndexOf(":")) + "/";
                    if (pathID.StartsWith(prefix) == false)
                    {
                        return null;
                    }
                }

                String path = (String)info.SelectToken("path");
                if (pathID.Contains("/"))
                {
                    // The id is the last slash-separated segment and the parent is the one before
                    // it, while path keeps that parent id plus the last segment of the server
                    // path; e.g. pathID "m/5/12" with path "/docs/a.txt" gives id "12", parentId
                    // "5" and path "5/a.txt".
                    result.id = pathID.Substring(pathID.LastIndexOf("/") + 1);
                    String[] arr = pathID.Split('/');
                    if (arr.Length >= 2)
                    {
                        result.path = arr[arr.Length - 2] + "/" + path.Substring(path.LastIndexOf("/") + 1);
                        result.parentId = arr[arr.Length - 2];
                    }
                    else
                    {
                        result.parentId = arr[0];
                        result.path = (String)info.SelectToken("path");
                    }
                }
                else
                {
                    // Without a slash the whole pathID is the id, no parentId is set and path is
                    // the server's path unchanged.
                    result.id = pathID;
                    result.path = (String)info.SelectToken("path");
                }

                // rev is lastModified written as decimal text, e.g. 12345 becomes "12345".
                result.rev = Convert.ToString(result.lastModified);
                result.description = (String)info.SelectToken("description");
            }
            catch
            {
            }
            return result;
        }

        /**
        * <pre>
        * 표준 정보 서비스 중,
        * 세션이 유효한지 확인하는 기능
        * 
        * sesstionId : 유효성 체크를 할 sesstionId
        * </pre>
        **/
        public static Boolean isActiveSession(String sesstionId)
        {
            if (String.IsNullOrEmpty(sesstionId))
            {
                return false;
            }
            // A session counts as active only when getFileInfo can read the item with id m:0, so
            // any null from it, including after a caught network error, reads as inactive.
            CloudFileInfo result = getFileInfo(sesstionId, "m:0");
            if (result != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Lists one folder's direct children, with nocache=true on every request. Only
        /// MelleVanException is caught, and it returns whatever result holds at that moment; other
        /// exceptions, such as a JSON parse error, reach the caller.
        /// </summary>
        public static List<CloudFileInfo> getFolderContent(String folderId)
        {
            if (CloudUtils.accounData == null)
            {
                return null;
            }
            if (String.IsNullOrEmpty(CloudUtils.accounData.sesstionId))
            {
                return null;
            }
            String url = "https://api.netffice24.com/os/mobile/list/ALL";
            url += "?folderId=" + Utility.encodeUrl(folderId);
            url += "&nocache=true";
            List<CloudFileInfo> result = null;
            try
            {
                String response = executeGet(url, CloudUtils.accounData.sesstionId);
                if (response == null)
                {
                    return null;
                }
                JToken jsonObj = JObject.Parse(response);
                String code = (String)jsonObj.SelectToken("code");
                checkResponseCode(code, 16);
                JToken data = jsonObj.SelectToken("data");
                result = new List<CloudFileInfo>();
                foreach (JToken itemJson in data)
                {
                    CloudFileInfo item = new CloudFileInfo();
                    item.bytes = (Convert.ToInt64((String)itemJson.SelectToken("size")));
                    // The list reply uses the field names dir and gmtModified, whereas the
                    // item-info reply uses isdir and lastModified.
                    item.isDir = Convert.ToBoolean((String)itemJson.SelectToken("dir"));
                    item.lastModified = (Convert.ToInt64((String)itemJson.SelectToken("gmtModified")));
                    item.id = (String)itemJson.SelectToken("id");
                    item.rev = item.lastModified.ToString();
                    // The child path is the folder id, the platform separator and the name, e.g.
                    // "m:0\report.txt" on Windows; parentId is the requested folder id, not a
                    // value from the reply.
                    item.path = folderId + Path.DirectorySeparatorChar + ((String)itemJson.SelectToken("name"));
                    item.parentId = folderId;
                    result.Add(item);
                }
            }
            catch (MelleVanException)
            {
            }
            return result;
        }

        /**
        * 파일의 id를 이용하여 파일의 설명을 수정한다.
        *
        * 파라메터명	    대분류	중분류	필수 여부	설명	                      예
        * fileId	    파일	    id	    *	    파일의 id	          {id value}
        * description	파일    설명	*	    파일의 설명		
        **/
        public static Boolean setFileDescription(String id, String description)
        {
            if (CloudUtils.accounData == null)
            {
                return false;
            }
            if (String.IsNullOrEmpty(CloudUtils.accounData.sesstionId))
            {
                return false;
            }
            String u = "https://api.netffice24.com/os/mobile/setFileDescription";
            // The fields are sent as form-urlencoded POST data. The reply is parsed outside the
            // try, so malformed JSON reaches the caller, while an exception from checkResponseCode
            // gives false.
            Dictionary<String, String> postDatas = new Dictionary<String, String>();
            postDatas.Add("fileId", id);
            postDatas.Add("description", description);
            String response = executePost(u, CloudUtils.accounData.sesstionId, "application/x-www-form-urlencoded", postDatas);
            if (response == null)
            {
                return false;
            }
            JToken responseObj = JObject.Parse(response);
            String code = (String)responseObj.SelectToken("code");
            try
            {
                checkResponseCode(code, 16);
                return true;
            }
            catch
            {
            }
            return false;
        }


        /**
        * 폴더 생성
        * 
        * Method        URL
        * POST          https://api.netffice24.com/os/mobile/createFolder
        *
        **/
        public static CloudFileInfo createFolder(String parentFolderId, String folderName)
        {
            if (CloudUtils.accounData == null)
            {
                return null;
            }
            if (String.IsNullOrEmpty(CloudUtils.accounData.sesstionId))
            {
                return null;
            }
            String u = "https://api.netffice24.com/os/mobile/createFolder";
            Dictionary<String, String> postDatas = new Dictionary<String, String>();
            postDatas.Add("parentFolderId", parentFolderId);
            postDatas.Add("folderName", folderName);
            String response = executePost(u, CloudUtils.accounData.sesstionId, "application/x-www-form-urlencoded", postDatas);
            if (response == null)
            {
                return null;
            }

            // A null reply still gives null, but a MelleVanException raised while checking or
            // reading the reply is rethrown, so callers must handle it.
            CloudFileInfo result = new CloudFileInfo();
            JToken jsonObj = JObject.Parse(response);
            String code = (String)jsonObj.SelectToken("code");
            try
            {
                checkResponseCode(code, 16);
                JToken data = jsonObj.SelectToken("result");
                result.bytes = (Convert.ToInt64((String)data.SelectToken("size")));
                result.isDir = Convert.ToBoolean((String)data.SelectToken("dir"));
                result.lastModified = (Convert.ToInt64((String)data.SelectToken("gmtModified")));
                result.id = (String)data.SelectToken("id");
                // rev keeps the raw gmtModified string from the reply, while lastModified holds
                // its parsed number.
                result.rev = (String)data.SelectToken("gmtModified");                
                result.path = parentFolderId + Path.DirectorySeparatorChar + ((String)data.SelectToken("name"));
                result.parentId = parentFolderId;
            }
            catch (MelleVanException e)
            {
                throw e;
            }
            return result;
        }

        /**
        * 단일 파일 업로드
        * 
        * Method        URL
        * POST          https://api.netffice24.com/os/mobile/upload?name=test
        *
        **/        
        public static CloudFileInfo uploadFile(FileStream stream, String name, String dest, long total, MelleVanUploaderProgressCallBack listener)
        {
            if (CloudUtils.accounData == null)
            {
                return null;
            }
            if (String.IsNullOrEmpty(CloudUtils.accounData.sesstionId))
            {
                return null;
            }
            String u = "https://api.netffice24.com/os/mobile/upload";
            String targetName = name;
            // The encoded name is used in both the query string and the multipart header.
            targetName = Utility.encodeUrl(name);
                
            // Before uploading, the destination id is looked up through the item-info endpoint to
            // get its server path for the upload URL's path parameter; the path is URL-encoded
            // only if it contains a slash.
            String url = "https://api.netffice24.com/os/mobile/iteminfo";
            url += "?fileId=" + Utility.encodeUrl(dest);
            String response = executeGet(url, CloudUtils.accounData.sesstionId);
            if (response == null)
            {
                return null;
            }
            String codeStr = null;

            JToken responseObj = JObject.Parse(response);
            String code = (String)responseObj.SelectToken("code");
            checkResponseCode(code, 16);
            JToken resultsObj = responseObj.SelectToken("info");
            codeStr = (String)resultsObj.SelectToken("path");
            if (codeStr.Contains("/"))
            {
                codeStr = Utility.encodeUrl(codeStr);
            }

            String BOUNDARY = "--";
            // The boundary includes the current time in milliseconds, e.g. *****12345*****. Each
            // delimiter line is -- followed by the boundary, and the closing line also adds a
            // trailing --.
            String A_BOUNDARY = "*****" + Utility.currentTimeMillis().ToString() + "*****";
            String LINE_FEED = "\r\n";
            WebRequest request = null;
            try
            {
                u = u + "?path=" + codeStr + "&name=" + targetName;
                request = WebRequest.Create(toServerUrl(u));
                request.Timeout = 5000;
                request.Method = "POST";
                // The session id goes in a custom request header here rather than through the
                // base-class helpers.
                request.Headers["x-zeropc-mapi-sid"] = CloudUtils.accounData.sesstionId;
                request.ContentType = "multipart/form-data;boundary=" + A_BOUNDARY;
                Stream reqStream = request.GetRequestStream();
                byte[] temp = Encoding.UTF8.GetBytes(BOUNDARY + A_BOUNDARY + LINE_FEED);
                reqStream.Write(temp, 0, temp.Length);
                temp = Encoding.UTF8.GetBytes("Content-Disposition: form-data; name=\"file\";" + "file=\"" + targetName + "\"" + LINE_FEED);
                reqStream.Write(temp, 0, temp.Length);
                temp = Encoding.UTF8.GetBytes("Content-Disposition: form-data; name=\"file\"" + LINE_FEED);
                reqStream.Write(temp, 0, temp.Length);
                temp = Encoding.UTF8.GetBytes("Content-Type: application/octet-stream" + LINE_FEED);
                reqStream.Write(temp, 0, temp.Length);
                temp = Encoding.UTF8.GetBytes(LINE_FEED);
                reqStream.Write(temp, 0, temp.Length);

                // The listener first gets (total, 0), then a report only after at least one more
                // megabyte has been sent since the last one, and finally (total, total) once the
                // reply passes checkResponseCode. Example: a 2.5 MB file read in full 1 MB chunks
                // reports 0, 1 MB, 2 MB and then total. total comes from the caller, not from
                // stream.Length.
                if (listener != null) listener(total, 0);
                int BUFFER_SIZE = 1024 * 1024;
                // The buffer is the smaller of the file length and 1 MB, so a 300-byte file gets a
                // 300-byte buffer; an empty file gets a zero-length buffer, the loop never runs
                // and only the headers and closing boundary are sent.
                int bufferSize = Math.Min((int)stream.Length, BUFFER_SIZE);
                byte[] data = new byte[bufferSize];
                int size = 0;
                long uploadProgress = 0;
                long lastUploaded = 0;
                while ((size = stream.Read(data, 0, bufferSize)) > 0)
                {
                    reqStream.Write(data, 0, size);
                    bufferSize = Math.Min((int)stream.Length, BUFFER_SIZE);
                    if (listener != null)
                    {
                        uploadProgress += size;
                        if ((uploadProgress - lastUploaded) >= BUFFER_SIZE)
                        {
                            listener(total, uploadProgress);
                            lastUploaded = uploadProgress;
                        }
                    }
                }
                // A CRLF ends the file part before the closing boundary. The request stream is
                // closed before GetResponse below sends the request and waits for the reply.
                temp = Encoding.UTF8.GetBytes(LINE_FEED);
                reqStream.Write(temp, 0, temp.Length);
                temp = Encoding.UTF8.GetBytes(BOUNDARY + A_BOUNDARY + BOUNDARY + LINE_FEED);
                reqStream.Write(temp, 0, temp.Length);
                reqStream.Close();
            }
            catch (Exception)
            {
                // Any failure while the body is being written aborts the request and returns null.
                request.Abort();
                return null;
            }
            // The reply is read outside any try, so errors from GetResponse or from reading it
            // reach the caller.
            using (StreamReader reader = new StreamReader(request.GetResponse().GetResponseStream()))
            {
                response = reader.ReadToEnd();
                reader.Close();
            }
            CloudFileInfo result = new CloudFileInfo();

            responseObj = JObject.Parse(response);
            code = (String)responseObj.SelectToken("code");
            try
            {
                checkResponseCode(code, 16);
                JToken data = responseObj.SelectToken("result");
                result.id = (String)data.SelectToken("id");
                result.bytes = (Convert.ToInt64((String)data.SelectToken("size")));
                result.isDir = Convert.ToBoolean((String)data.SelectToken("dir"));
                result.lastModified = (Convert.ToInt64((String)data.SelectToken("gmtModified")));
                result.rev = (String)resultsObj.SelectToken("gmtModified");
                // path and parentId are built from the destination id, e.g. dest m:7 with name
                // a.txt gives m:7\a.txt on Windows.
                result.path = dest + Path.DirectorySeparatorChar + ((String)data.SelectToken("name"));
                result.parentId = dest;                
                if (listener != null) listener(total, total);
            }
            catch (MelleVanException e)
            {
                throw e;
            }
            return result;
        }

        /**
        * 파일, 폴더 삭제
        * 
        * Method        URL
        * POST          https://api.netffice24.com/os/mobile/delete
        *
        **/
        public static Boolean deleteItem(String[] srcFileIds)
        {
            if (CloudUtils.accounData == null)
            {
                return false;
            }
            if (String.IsNullOrEmpty(CloudUtils.accounData.sesstionId))
            {
                return false;
            }
            String u = "https://api.netffice24.com/os/mobile/delete";
            // The ids are joined by hand into a JSON array string, e.g. {"m:1","m:2"} becomes
            // ["m:1","m:2"], and an empty array gives [].
            String sources = "[";
            for (int index = 0; index < srcFileIds.Count(); index++)
            {
                sources += "\"" + srcFileIds[index] + "\"" ;
                if (index < srcFileIds.Count() - 1)
                {
                    sources += ",";
                }
            }
            sources += "]";
            Dictionary<String, String> postDatas = new Dictionary<String, String>();
            postDatas.Add("sources", sources);
            postDatas["recycle"] = "false";
            // A single POST carries all the ids, and the result is true only if checkResponseCode
            // returns without throwing.
            String response = executePost(u, CloudUtils.accounData.sesstionId, "application/x-www-form-urlencoded", postDatas);
            if (response == null)
            {
                return false;
            }
            JToken responseObj = JObject.Parse(response);
            String code = (String)responseObj.SelectToken("code");
            try
            {
                checkResponseCode(code, 16);
                return true;
            }
            catch
            {
            }
            return false;
        }
    }
}
