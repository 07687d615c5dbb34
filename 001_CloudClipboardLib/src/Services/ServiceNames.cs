/*
 * Defines fixed display-name strings, one constant per cloud storage service, so code can refer to
 * each service by a shared name.
 */
using Microsoft.Win32;
using System.Windows.Forms;
using System.Web;
namespace CloudClipboardLib.Services
{
    internal class ServiceNames
    {
        public const string DROPBOX = "Dropbox";
        public const string GOOGLE_DRIVE = "Google drive";
        public const string ONE_DRIVE = "One drive";
        public const string BOXNET = "Box";
        public const string NETFFICE = "Netffice 24";
    }
}
