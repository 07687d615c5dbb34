/*
 * Connects the Google Drive open, save and log-in commands to the shared network file dialog
 * helper, passing the Google Drive service type each time. GoogleDriveDlgActor is an empty
 * subclass and acts exactly like the open actor.
 */
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Office;
using HncOfficeModule;
using HncParameterSetModule;
using Hsl.Define;
using HslAppModule;
using System.Windows;

namespace Hsl.Actor.File
{
    class OpenGoogleDriveDlgActor : HslFrameActor
    {
        protected override bool OnRun(Hnc.Controls.RunEventArgs args)
        {
            return NetworkFileDlgUtil.ShowNetworkFileOpenDlg(CloudServiceType.HslCloudGoogleDrive);
        }
    }
    class GoogleDriveDlgActor : OpenGoogleDriveDlgActor { }

    class SaveGoogleDriveDlgActor : SaveActor
    {
        /// <summary>
        /// The save popup hands the engine set to the helper, and the helper's int result is
        /// returned as the popup result.
        /// </summary>
        protected override int OnPopup(ref HncParameterSetModule.HncParameterSet engineSet)
        {
            return NetworkFileDlgUtil.ShowNetworkFileSaveDlg(CloudServiceType.HslCloudGoogleDrive, engineSet);
        }
    }

    class LogInGoogleDriveDlgActor : HslFrameActor
    {
        protected override bool OnRun(Hnc.Controls.RunEventArgs args)
        {
            // The helper is called for the log-in change before the base OnRun supplies the
            // result.
            NetworkFileDlgUtil.LogInOut(CloudServiceType.HslCloudGoogleDrive);
            return base.OnRun(args);
        }
    }
}
