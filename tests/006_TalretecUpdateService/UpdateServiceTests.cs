using System;
using System.Diagnostics;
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
        private readonly string package = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "UpdatePackageTest")).FullName, "Setup.exe");
        private readonly string downloaded = Path.Combine(Path.GetTempPath(), Constants.AppTitle, "Setup.exe");

        private static Thread Start(ThreadStart program)
        {
            Thread thread = new Thread(program) { IsBackground = true };
            thread.Start();
            return thread;
        }

        // Puts the package in place, starts the service with the given consent and returns once its first notice is
        // out: the tray starts after it, as the README has it.
        private Thread StartService(int consent)
        {
            File.WriteAllText(package, "#!/bin/sh\n");
            Process.Start("chmod", "+x " + package).WaitForExit();
            File.Delete(downloaded);
            using (RegistryKey neoKey = UpdateRegistryUtil.OpenUpdateNeoRegistry(true))
                neoKey.DeleteValue("FilePath", false);
            using (RegistryKey updateKey = UpdateRegistryUtil.OpenUpdateRegistry(true))
            {
                updateKey.SetValue("EnableBgDownload", consent);
                updateKey.DeleteValue("UpdateNotifyT2S", false);
            }
            EventWaitHandleUtil.GetHandle("Global\\TalretecUpdateNotifyT2S").WaitOne(0);
            EventWaitHandle notice = EventWaitHandleUtil.GetHandle("Global\\TalretecUpdateNotifyS2T");
            notice.WaitOne(0);
            UpdateServiceMain.PackageFolder = Path.GetDirectoryName(package);
            UpdateServiceMain.NotifyInterval = 1;

            Thread service = Start(() => UpdateServiceMain.Main(new string[0]));
            Assert.True(notice.WaitOne(5000));
            return service;
        }

        // The tray's listener: from its start it waits for the service's offer of an update.
        private static void WaitForTheOffer()
        {
            TWaitS2TNotify.LastCheck = DateTime.Now;
            while (!FlagUtil.HasFlag((UpdateNotifyData)new TWaitS2TNotify().Execute().TaskResult, UpdateNotifyData.Update)) { }
        }

        [Theory]
        [InlineData(true, TaskStatus.Done)]
        [InlineData(false, TaskStatus.Error)]
        public void TrayStartedAfterTheServiceGetsTheUpdateAndDownloadsIt(bool keepPackage, TaskStatus status)
        {
            UpdateTaskItemResult download = null;
            Thread service = StartService(0);
            Thread tray = Start(() =>
            {
                WaitForTheOffer();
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

        // With consent the service downloads before it offers; the user's download is answered with that download (the
        // package is gone from the server by then), and an install clicked right after it starts the update.
        [Fact]
        public void InstallRightAfterABackgroundDownloadStartsTheUpdate()
        {
            UpdateTaskItemResult download = null;
            Thread service = StartService(1);
            Thread tray = Start(() =>
            {
                WaitForTheOffer();
                File.Delete(package);
                download = new TDownload().Execute();
                new TRunTalretecStudio().Execute();
            });
            try
            {
                Assert.True(tray.Join(15000));
                Assert.Equal(TaskStatus.Done, download.Status);
                Assert.True(service.Join(15000));
            }
            finally
            {
                tray.Abort();
                service.Abort();
                service.Join(5000);
            }
        }
    }
}
