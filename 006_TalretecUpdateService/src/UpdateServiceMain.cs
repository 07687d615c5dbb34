using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Microsoft.Win32;
using Talretec.UpdateService.Task.TaskItem;

namespace Talretec.UpdateService
{
    /// <summary>
    /// The update service's start: registers the tray to run at sign-in, offers the update to the tray, downloads it
    /// when the tray accepts and starts it when the tray asks to install. The update server is absent: the package
    /// in PackageFolder stands in for it.
    /// </summary>
    public static class UpdateServiceMain
    {
        /// <summary>
        /// appSettings "UpdatePackageFolder": the folder whose file is the update package; by default the folder
        /// UpdatePackage beside the service.
        /// </summary>
        public static string PackageFolder = ConfigurationManager.AppSettings["UpdatePackageFolder"]
            ?? Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "UpdatePackage");

        /// <summary>
        /// appSettings "UpdateNotifyInterval": seconds between notices to the tray while it has not answered.
        /// </summary>
        public static double NotifyInterval = Convert.ToDouble(ConfigurationManager.AppSettings["UpdateNotifyInterval"] ?? "10");

        private static string downloaded;

        public static void Main(string[] args)
        {
            new TSetStartup().Execute();

            downloaded = null;
            EventWaitHandle answerEvent = EventWaitHandleUtil.GetHandle("Global\\TalretecUpdateNotifyT2S");
            UpdateNotifyData notifyData = UpdateNotifyData.None;
            bool answered = false;
            while (true)
            {
                if (notifyData == UpdateNotifyData.None && FindPackage() != null)
                {
                    // With consent to background downloading, the update is downloaded before it is offered.
                    notifyData = (bool)new TCheckAgree().Execute().TaskResult ? UpdateNotifyData.Update | Download() : UpdateNotifyData.Update;
                }
                // A notice clears the tray's pending answer (TNotifyToTray), so none is sent while one waits to be read.
                if (notifyData != UpdateNotifyData.None && !AnswerPending())
                {
                    new TNotifyToTray(notifyData).Execute();
                }

                // The tray ignores notices older than its own start, so the notice is sent again until the tray first
                // answers; after that only an answer is sent.
                do
                {
                    answerEvent.WaitOne(answered ? Timeout.InfiniteTimeSpan : TimeSpan.FromSeconds(NotifyInterval));
                }
                while (answered && !AnswerPending());
                if (!AnswerPending())
                {
                    continue;
                }
                answered = true;

                UpdateNotifyData answer = (UpdateNotifyData)(int)new TWaitT2SNotify().Execute().TaskResult;
                if (answer.HasFlag(UpdateNotifyData.DownloadAccepted))
                {
                    // The package is downloaded once; a later acceptance is answered with the download it has.
                    notifyData = downloaded != null ? UpdateNotifyData.UpdateDownloaded : Download();
                }
                else if (answer.HasFlag(UpdateNotifyData.Update) && downloaded != null)
                {
                    Process.Start(downloaded);
                    return;
                }
            }
        }

        /// <summary>
        /// Whether an answer of the tray (UpdateNotifyT2S) waits to be read.
        /// </summary>
        private static bool AnswerPending()
        {
            using (RegistryKey updateKey = UpdateRegistryUtil.OpenUpdateRegistry(false))
            {
                return updateKey != null && updateKey.GetValue("UpdateNotifyT2S") != null;
            }
        }

        private static string FindPackage()
        {
            return Directory.Exists(PackageFolder) ? Directory.GetFiles(PackageFolder).FirstOrDefault() : null;
        }

        /// <summary>
        /// Copies the package to the download folder; UpdateError when there is none or the copy fails.
        /// </summary>
        private static UpdateNotifyData Download()
        {
            string package = FindPackage();
            if (package == null)
            {
                DebugWriter.WriteLine("no update package in " + PackageFolder);
                return UpdateNotifyData.UpdateError;
            }

            try
            {
                string downloadFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Constants.AppTitle)).FullName;
                string target = Path.Combine(downloadFolder, Path.GetFileName(package));
                File.Copy(package, target, true);
                downloaded = target;
                return UpdateNotifyData.UpdateDownloaded;
            }
            catch (Exception ex)
            {
                DebugWriter.WriteLine("Exception: " + ex.ToString());
                return UpdateNotifyData.UpdateError;
            }
        }
    }
}
