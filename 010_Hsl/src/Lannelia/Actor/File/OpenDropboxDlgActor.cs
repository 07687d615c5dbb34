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
    class OpenDropboxDlgActor : LanneliaFrameActor
    {
        protected override bool OnRun(Talretec.Controls.RunEventArgs args)
        {
            return NetworkFileDlgUtil.ShowNetworkFileOpenDlg(CloudServiceType.LanneliaCloudDropbox);
        }
    }

    /// <summary>
    /// Same open dialog under a second command name.
    /// </summary>
    class DropboxDlgActor : OpenDropboxDlgActor
    {
    }

    /// <summary>
    /// Save handler that shows the cloud save dialog instead of the local one and returns its
    /// result.
    /// </summary>
    class SaveDropboxDlgActor : SaveActor
    {
        protected override int OnPopup(ref TalretecParameterSetModule.TalretecParameterSet engineSet)
        {
            return NetworkFileDlgUtil.ShowNetworkFileSaveDlg(CloudServiceType.LanneliaCloudDropbox, engineSet);
        }
    }

    class LogInDropboxDlgActor : LanneliaFrameActor
    {
        protected override bool OnRun(Talretec.Controls.RunEventArgs args)
        {
            // Toggles the login state for the service, then runs the base handler.
            NetworkFileDlgUtil.LogInOut(CloudServiceType.LanneliaCloudDropbox);
            return base.OnRun(args);
        }
    }

}
