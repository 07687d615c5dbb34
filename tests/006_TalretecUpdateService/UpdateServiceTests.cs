using System;
using System.IO;
using System.Threading;
using Microsoft.Win32;
using Talretec.Update.Control;
using Talretec.UpdateService;
using TaskStatus = Talretec.UpdateService.TaskStatus;
using Talretec.UpdateService.Task.TaskItem;
using Xunit;

namespace Suite.Tests.UpdateService
{
    // The service's start and the tray's side run as two threads of one process (named events don't cross processes
    // under Mono); both are stopped at the end so neither takes the next test's notices.
    [Collection("UpdateNotices")]
    public class UpdateServiceTests
    {
        private static Thread Start(ThreadStart program)
        {
            Thread thread = new Thread(program) { IsBackground = true };
            thread.Start();
            return thread;
        }

        [Theory]
        [InlineData(true, TaskStatus.Done)]
        [InlineData(false, TaskStatus.Error)]
        public void TrayStartedAfterTheServiceGetsTheUpdateAndDownloadsIt(bool keepPackage, TaskStatus status)
        {
            string folder = Path.Combine(Path.GetTempPath(), "UpdatePackageTest");
            string package = Path.Combine(Directory.CreateDirectory(folder).FullName, "Setup.exe");
            File.WriteAllText(package, "update");
            string downloaded = Path.Combine(Path.GetTempPath(), Constants.AppTitle, "Setup.exe");
            File.Delete(downloaded);
            using (RegistryKey neoKey = UpdateRegistryUtil.OpenUpdateNeoRegistry(true))
                neoKey.DeleteValue("FilePath", false);
            using (RegistryKey updateKey = UpdateRegistryUtil.OpenUpdateRegistry(true))
                updateKey.SetValue("EnableBgDownload", 0);
            EventWaitHandleUtil.GetHandle("Global\\TalretecUpdateNotifyT2S").WaitOne(0);
            UpdateServiceMain.PackageFolder = folder;
            UpdateServiceMain.NotifyInterval = 1;

            UpdateTaskItemResult download = null;
            Thread service = Start(() => UpdateServiceMain.Main(new string[0]));
            // The tray starts after the service's first notice, as the README has it (stamps count in seconds).
            Thread.Sleep(1500);
            Thread tray = Start(() =>
            {
                TWaitS2TNotify.LastCheck = DateTime.Now;
                while (!FlagUtil.HasFlag((UpdateNotifyData)new TWaitS2TNotify().Execute().TaskResult, UpdateNotifyData.Update)) { }
                if (!keepPackage)
                    File.Delete(package);
                download = new TDownload().Execute();
            });
            try
            {
                Assert.True(tray.Join(15000));
                Assert.Equal(status, download.Status);
                Assert.Equal(keepPackage, File.Exists(downloaded));
            }
            finally
            {
                tray.Abort();
                service.Abort();
                service.Join(5000);
            }
            using (RegistryKey startupKey = UpdateRegistryUtil.OpenStartupRegistry(false))
                Assert.Equal("CydaTix.exe", Path.GetFileName((string)startupKey.GetValue(Constants.AppTitle)));
        }
    }
}
