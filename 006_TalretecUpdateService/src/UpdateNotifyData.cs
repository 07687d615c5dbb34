/*
 * Flags the notify items store as DWORD registry values; None, zero, means nothing is pending.
 */
using System;

namespace Talretec.UpdateService
{
    [Flags]
    public enum UpdateNotifyData
    {
        None =              0,
        Update =            1,
        ForceUpdate =       2,
        UpdateDownloaded =  4,
        UpdateError =       8,
        HostsFileChanged =  16,
        DownloadAccepted = 32,
    }
}
