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
    class OpenGoogleDriveDlgActor : LanneliaFrameActor
    {
        protected override bool OnRun(Talretec.Controls.RunEventArgs args)
        {
            return NetworkFileDlgUtil.ShowNetworkFileOpenDlg(CloudServiceType.LanneliaCloudGoogleDrive);
        }
    }
    /// <summary>
    /// Same open dialog under a second command name.
    /// </summary>
    class GoogleDriveDlgActor : OpenGoogleDriveDlgActor { }

    /// <summary>
    /// Save handler that shows the cloud save dialog instead of the local one and returns its
    /// result.
    /// </summary>
    class SaveGoogleDriveDlgActor : SaveActor
    {
        protected override int OnPopup(ref TalretecParameterSetModule.TalretecParameterSet engineSet)
        {
            return NetworkFileDlgUtil.ShowNetworkFileSaveDlg(CloudServiceType.LanneliaCloudGoogleDrive, engineSet);
        }
    }

    class LogInGoogleDriveDlgActor : LanneliaFrameActor
    {
        protected override bool OnRun(Talretec.Controls.RunEventArgs args)
        {
            // Toggles the login state for the service, then runs the base handler.
            NetworkFileDlgUtil.LogInOut(CloudServiceType.LanneliaCloudGoogleDrive);
            return base.OnRun(args);
        }
    }
}
