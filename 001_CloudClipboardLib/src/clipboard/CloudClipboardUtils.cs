using System;
using System.IO;

namespace CloudClipboardLib.clipboard
{
    internal class CloudClipboardUtils
    {
        /// <summary>
        /// The local folder holding copies of the clipboard items, ending with a separator so an
        /// item name can be appended.
        /// </summary>
        public static string getCloudClipboardFolder()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CloudClipboard") + Path.DirectorySeparatorChar;
        }
    }
}
