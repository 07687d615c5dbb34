/*
 * Defines the clipboard entry record and converts it to and from XML. parse reads every clipboard
 * child of the root element, fills one ClipboardData per child from whichever child elements
 * exist, then links each entry to a non-empty file and a PNG thumbnail in the cloud clipboard
 * folder when those files exist. isInsideFolder keeps those lookups from resolving outside that
 * folder. makeXmlData writes one clipboard element, escaping name and description; parse splits
 * the type list on the same ';' separator that makeXmlData joins it with.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace CloudClipboardLib.clipboard
{
    /// <summary>
    /// One clipboard entry: server-side fields read from XML plus localpath and thumbnailpath,
    /// which parse sets only when matching files are found on disk.
    /// </summary>
    public class ClipboardData
    {
        /// <summary>
        /// id
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// name
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// type
        /// </summary>
        public string[] type { get; set; }

        /// <summary>
        /// description
        /// </summary>
        public string description { get; set; }

        /// <summary>
        /// thumbnail
        /// </summary>
        public string thumbnailId { get; set; }

        /// <summary>
        /// date
        /// </summary>
        public long updateTime { get; set; }

        /// <summary>
        /// local file path
        /// </summary>
        public string localpath { get; set; }

        /// <summary>
        /// thumbnail local file path
        /// </summary>
        public string thumbnailpath { get; set; }

        /// <summary>
        /// option
        /// </summary>
        public int option { get; set; }

        /// <summary>
        /// Shallow copy: the type array reference is shared, so changing an element through the
        /// clone also changes it in the original.
        /// </summary>
        public ClipboardData clone()
        {
            return new ClipboardData()
            {
                id = id,
                name = name,
                type = type,
                description = description,
                thumbnailId = thumbnailId,
                updateTime = updateTime,
                localpath = localpath,
                thumbnailpath = thumbnailpath,
                option = option
            };
        }
    }

    /// <summary>
    /// The tag constants name both the elements parse looks up and the elements makeXmlData writes
    /// by literal strings, so a rename must be made in both places.
    /// </summary>
    class ClipboardDataXmlParser
    {
        public const string DATA_TAG = "data";
        public const string CLIPBOARD_DATA_TAG = "clipboard";
        public const string CLIPBOARD_ID = "id";
        public const string CLIPBOARD_NAME = "name";
        public const string CLIPBOARD_TYPE = "type";
        public const string CLIPBOARD_THUMBNAIL = "thumbnail";
        public const string CLIPBOARD_DESCRIPTION = "description";
        public const string CLIPBOARD_UPDATAE_TIME = "update_time";
        public const string CLIPBOARD_OPTION = "option";

        public List<ClipboardData> parse(Stream inStream)
        {
            XmlDocument xmlInfo = new XmlDocument();
            // With no resolver, external DTDs and entities are not fetched while loading.
            xmlInfo.XmlResolver = null;
            try
            {
                xmlInfo.Load(inStream);
            }
            catch (XmlException)
            {
                // Malformed XML yields null, not an empty list, so callers must check for both.
                // Other exceptions, such as stream read errors, propagate.
                return null;
            }
            // Only direct children of the root element named clipboard are read; deeper or
            // differently named elements are ignored.
            XmlNodeList clipboardsInfo = xmlInfo.DocumentElement.SelectNodes(CLIPBOARD_DATA_TAG);
            List<ClipboardData> ret = new List<ClipboardData>();
            foreach (XmlNode clipboardInfo in clipboardsInfo)
            {
                // Each child element is optional. A missing one leaves its field at the default,
                // null or 0.
                ClipboardData cd = new ClipboardData();
                if (clipboardInfo.SelectSingleNode(CLIPBOARD_ID) != null)
                {
                    cd.id = clipboardInfo.SelectSingleNode(CLIPBOARD_ID).InnerText;
                }
                if (clipboardInfo.SelectSingleNode(CLIPBOARD_NAME) != null)
                {
                    string name = clipboardInfo.SelectSingleNode(CLIPBOARD_NAME).InnerText;
                    // InnerText has already decoded entities once, and these replacements decode a
                    // further layer. For example, "&amp;lt;" in the XML arrives here as "&lt;" and
                    // becomes "<".
                    if (name.Contains("&lt;"))
                    {
                        name = name.Replace("&lt;", "<");
                    }
                    if (name.Contains("&gt;"))
                    {
                        name = name.Replace("&gt;", ">");
                    }
                    if (name.Contains("&amp;"))
                    {
                        name = name.Replace("&amp;", "&");
                    }
                    if (name.Contains("&apos;"))
                    {
                        name = name.Replace("&apos;", "'");
                    }
                    if (name.Contains("&quot;"))
                    {
                        name = name.Replace("&quot;", "\"");
                    }
                    cd.name = name;
                }
                if (clipboardInfo.SelectSingleNode(CLIPBOARD_TYPE) != null)
                {
                    string types = clipboardInfo.SelectSingleNode(CLIPBOARD_TYPE).InnerText;
                    // For example, "text;image" becomes {"text","image"}, while an empty element
                    // becomes a single empty string.
                    cd.type = types.Split(new char[] { ';' });
                }
                if (clipboardInfo.SelectSingleNode(CLIPBOARD_THUMBNAIL) != null)
                {
                    cd.thumbnailId = clipboardInfo.SelectSingleNode(CLIPBOARD_THUMBNAIL).InnerText;
                }
                if (clipboardInfo.SelectSingleNode(CLIPBOARD_DESCRIPTION) != null)
                {
                    string dc = clipboardInfo.SelectSingleNode(CLIPBOARD_DESCRIPTION).InnerText;
                    if (dc.Contains("&lt;"))
                    {
                        dc = dc.Replace("&lt;", "<");
                    }
                    if (dc.Contains("&gt;"))
                    {
                        dc = dc.Replace("&gt;", ">");
                    }
                    if (dc.Contains("&amp;"))
                    {
                        dc = dc.Replace("&amp;", "&");
                    }
                    if (dc.Contains("&apos;"))
                    {
                        dc = dc.Replace("&apos;", "'");
                    }
                    if (dc.Contains("&quot;"))
                    {
                        dc = dc.Replace("&quot;", "\"");
                    }
                    cd.description = dc;
                }
                if (clipboardInfo.SelectSingleNode(CLIPBOARD_UPDATAE_TIME) != null)
                {
                    // Non-numeric or empty text makes Convert throw a FormatException. It is not
                    // caught, so one bad entry aborts the whole parse.
                    cd.updateTime = Convert.ToInt64(clipboardInfo.SelectSingleNode(CLIPBOARD_UPDATAE_TIME).InnerText);
                }
                if (clipboardInfo.SelectSingleNode(CLIPBOARD_OPTION) != null)
                {
                    cd.option = Convert.ToInt32(clipboardInfo.SelectSingleNode(CLIPBOARD_OPTION).InnerText);
                }
                {
                    // The name is appended by plain concatenation with no separator added. A null
                    // name leaves just the folder path, which File.Exists reports as false.
                    string filepath = CloudClipboardUtils.getCloudClipboardFolder() + cd.name;
                    // The containment check rejects names such as "..\x.txt" that resolve outside
                    // the folder. A zero-length file is skipped here but left on disk.
                    if (isInsideFolder(CloudClipboardUtils.getCloudClipboardFolder(), filepath) && File.Exists(filepath))
                    {
                        FileInfo fi = new FileInfo(filepath);
                        if (fi.Length > 0)
                        {
                            cd.localpath = filepath;
                        }
                    }
                }
                if (cd.thumbnailId != null)
                {
                    // The text up to and including the last '.' gets "png" appended: "report.docx"
                    // maps to "report.png". A name with no dot gives LastIndexOf -1, so the path
                    // becomes the folder plus "png".
                    string filepath = CloudClipboardUtils.getCloudClipboardFolder() + cd.name.Substring(0, cd.name.LastIndexOf(".") + 1) + "png";
                    if (isInsideFolder(CloudClipboardUtils.getCloudClipboardFolder(), filepath) && File.Exists(filepath))
                    {
                        FileInfo fi = new FileInfo(filepath);
                        if (fi.Length > 0)
                        {
                            cd.thumbnailpath = filepath;
                        }
                        else
                        {
                            // An empty thumbnail file is deleted, unlike an empty data file, and a
                            // failure to delete is ignored.
                            try
                            {
                                File.Delete(filepath);
                            }
                            catch { }
                        }
                    }
                }
                // Entries are added even when no local file or thumbnail was found; their path
                // fields then stay null.
                ret.Add(cd);
            }
            return ret;
        }

        /// <summary>
        /// Returns true when filepath, once made absolute, lies under folder. An empty or null
        /// folder stands for the current directory.
        /// </summary>
        private static bool isInsideFolder(string folder, string filepath)
        {
            try
            {
                string baseFull = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
                // The trailing separator stops a sibling with a longer name from matching. Without
                // it, a base of C:\clip would accept C:\clip2\a.txt.
                if (!baseFull.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    baseFull += Path.DirectorySeparatorChar;
                }
                string full = Path.GetFullPath(filepath);
                // The comparison ignores case, so paths differing only in letter case count as
                // inside.
                return full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // Any path that GetFullPath rejects, for example one with invalid characters, is
                // treated as outside.
                return false;
            }
        }

        /// <summary>
        /// Builds one clipboard element as text. name must not be null because Contains is called
        /// on it, and id and thumbnailId are written without escaping.
        /// </summary>
        public static string makeXmlData(ClipboardData data)
        {
            string ret = "<clipboard>\n";
            ret += "<id>";
            ret += data.id;
            ret += "</id>\n";

            {
                ret += "<name>";
                string name = data.name;
                // '&' must be replaced first. Otherwise the '&' inside the "&lt;" produced below
                // would be escaped again into "&amp;lt;".
                if (name.Contains("&"))
                {
                    name = name.Replace("&", "&amp;");
                }
                if (name.Contains("<"))
                {
                    name = name.Replace("<", "&lt;");
                }
                if (name.Contains(">"))
                {
                    name = name.Replace(">", "&gt;");
                }
                if (name.Contains("'"))
                {
                    name = name.Replace("'", "&apos;");
                }
                if (name.Contains("\""))
                {
                    name = name.Replace("\"", "&quot;");
                }
                ret += name;
                ret += "</name>\n";
            }
            // An empty array still writes an empty type element, which parse reads back as one
            // empty string.
            if (data.type != null)
            {
                ret += "<type>";
                for (int i = 0; i < data.type.Length; i++)
                {
                    if (i == 0)
                    {
                        ret += data.type[i];
                    }
                    else
                    {
                        ret = ret + ";" + data.type[i];
                    }
                }
                ret += "</type>\n";
            }
            // Description and thumbnail are omitted when null or empty. update_time and option are
            // always written, so parse always finds them in this output.
            if (data.description != null && data.description.Length > 0)
            {
                ret += "<description>";
                string dc = data.description;
                if (dc.Contains("&"))
                {
                    dc = dc.Replace("&", "&amp;");
                }
                if (dc.Contains("<"))
                {
                    dc = dc.Replace("<", "&lt;");
                }
                if (dc.Contains(">"))
                {
                    dc = dc.Replace(">", "&gt;");
                }
                if (dc.Contains("'"))
                {
                    dc = dc.Replace("'", "&apos;");
                }
                if (dc.Contains("\""))
                {
                    dc = dc.Replace("\"", "&quot;");
                }
                ret += dc;
                ret += "</description>\n";
            }
            if (data.thumbnailId != null && data.thumbnailId.Length > 0)
            {
                ret += "<thumbnail>";
                ret += data.thumbnailId;
                ret += "</thumbnail>\n";
            }
            ret += "<update_time>";
            ret += Convert.ToString(data.updateTime);
            ret += "</update_time>\n";
            ret += "<option>";
            ret += Convert.ToString(data.option);
            ret += "</option>\n";
            ret += "</clipboard>\n";
            return ret;
        }
    }
}
