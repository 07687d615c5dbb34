namespace CloudClipboardLib.Services
{
    /// <summary>
    /// A file or folder as a cloud service reports it.
    /// </summary>
    public class CloudFileInfo
    {
        public string id { get; set; }
        public string parentId { get; set; }
        public string path { get; set; }
        public string rev { get; set; }
        public string description { get; set; }
        public long bytes { get; set; }
        public long lastModified { get; set; }
        public bool isDir { get; set; }
    }
}
