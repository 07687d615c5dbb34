using Talretec.Controls;
using Talretec.Controls.Views;
using Talretec.Office;
using Talretec.Office.UI.Controls;
using Talretec.Office.UI.Util;
using TalretecOfficeModule;
using TalretecParameterSetModule;
using Lannelia.Define;
using LanneliaAppModule;
using System.Windows;

namespace Lannelia.Actor.File
{
    class OpenYandexDiskDlgActor : LanneliaFrameActor
    {
        protected override bool OnRun(Talretec.Controls.RunEventArgs args)
        {
            return NetworkFileDlgUtil.ShowNetworkFileOpenDlg(CloudServiceType.LanneliaCloudYandexDisk);
        }
    }
    /// <summary>
    /// Same open dialog under a second command name.
    /// </summary>
    class YandexDiskDlgActor : OpenYandexDiskDlgActor { }

    /// <summary>
    /// Save handler that shows the cloud save dialog instead of the local one and returns its
    /// result.
    /// </summary>
    class SaveYandexDiskDlgActor : SaveActor
    {
        protected override int OnPopup(ref TalretecParameterSetModule.TalretecParameterSet engineSet)
        {
            return NetworkFileDlgUtil.ShowNetworkFileSaveDlg(CloudServiceType.LanneliaCloudYandexDisk, engineSet);
        }
    }

    class LogInYandexDiskDlgActor : LanneliaFrameActor
    {
        protected override bool OnRun(Talretec.Controls.RunEventArgs args)
        {
            // Toggles the login state for the service, then runs the base handler.
            NetworkFileDlgUtil.LogInOut(CloudServiceType.LanneliaCloudYandexDisk);
            return base.OnRun(args);
        }
    }
}
