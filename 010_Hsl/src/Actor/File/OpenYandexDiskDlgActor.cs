/*
 * Connects the Yandex Disk open, save and log-in commands to the shared network file dialog
 * helper, passing the Yandex Disk service type each time. YandexDiskDlgActor is an empty subclass
 * and acts exactly like the open actor.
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
    class OpenYandexDiskDlgActor : HslFrameActor
    {
        protected override bool OnRun(Hnc.Controls.RunEventArgs args)
        {
            return NetworkFileDlgUtil.ShowNetworkFileOpenDlg(CloudServiceType.HslCloudYandexDisk);
        }
    }
    class YandexDiskDlgActor : OpenYandexDiskDlgActor { }

    class SaveYandexDiskDlgActor : SaveActor
    {
        /// <summary>
        /// The save popup passes the engine set to the helper, and the helper's int result becomes
        /// the popup result.
        /// </summary>
        protected override int OnPopup(ref HncParameterSetModule.HncParameterSet engineSet)
        {
            return NetworkFileDlgUtil.ShowNetworkFileSaveDlg(CloudServiceType.HslCloudYandexDisk, engineSet);
        }
    }

    class LogInYandexDiskDlgActor : HslFrameActor
    {
        protected override bool OnRun(Hnc.Controls.RunEventArgs args)
        {
            // The helper is called for the log-in change, and then the base OnRun decides what is
            // returned.
            NetworkFileDlgUtil.LogInOut(CloudServiceType.HslCloudYandexDisk);
            return base.OnRun(args);
        }
    }
}
