using System;
using System.Threading.Tasks;
using Microsoft.Win32;
using Talretec.UpdateService;
using TaskStatus = Talretec.UpdateService.TaskStatus;
using Talretec.UpdateService.Task.TaskItem;
using Xunit;

namespace Suite.Tests.UpdateService
{
    // The service and the tray share one registry key and two named events: tests that use them run one at a time.
    [CollectionDefinition("UpdateNotices", DisableParallelization = true)]
    public class UpdateNoticesCollection { }

    [Collection("UpdateNotices")]
    public class UpdateNoticeTests
    {
        [Fact]
        public void NoticeToTrayWakesTheWaitingTray()
        {
            using (RegistryKey updateKey = UpdateRegistryUtil.OpenUpdateRegistry(true))
                updateKey.DeleteValue("UpdateNotifyS2T", false);
            EventWaitHandleUtil.GetHandle("Global\\TalretecUpdateNotifyS2T").WaitOne(0);
            TWaitS2TNotify.LastCheck = DateTime.Now;

            Task<UpdateTaskItemResult> wait = Task.Run(() => new TWaitS2TNotify().Execute());
            Assert.False(wait.Wait(300));
            new TNotifyToTray(UpdateNotifyData.Update).Execute();

            Assert.True(wait.Wait(5000));
            Assert.Equal((int)UpdateNotifyData.Update, wait.Result.TaskResult);
        }

        [Fact]
        public void NoticeOlderThanLastCheckIsIgnored()
        {
            new TNotifyToTray(UpdateNotifyData.Update).Execute();
            TWaitS2TNotify.LastCheck = DateTime.Now.AddSeconds(10);

            Assert.Equal((int)UpdateNotifyData.None, new TWaitS2TNotify().Execute().TaskResult);
        }

        [Fact]
        public void NoticeToServiceIsReadOnce()
        {
            new TNotifyToService(UpdateNotifyData.DownloadAccepted).Execute();

            Assert.Equal((int)UpdateNotifyData.DownloadAccepted, new TWaitT2SNotify().Execute().TaskResult);
            Assert.Equal((int)UpdateNotifyData.None, new TWaitT2SNotify().Execute().TaskResult);
        }

        [Theory]
        [InlineData(1, true)]
        [InlineData(0, false)]
        public void ConsentReadsTheStoredFlag(int stored, bool agreed)
        {
            using (RegistryKey updateKey = UpdateRegistryUtil.OpenUpdateRegistry(true))
                updateKey.SetValue("EnableBgDownload", stored);

            Assert.Equal(agreed, new TCheckAgree().Execute().TaskResult);
        }

        [Fact]
        public void StartupRunsTheStoredUpdater()
        {
            using (RegistryKey neoKey = UpdateRegistryUtil.OpenUpdateNeoRegistry(true))
                neoKey.SetValue("FilePath", "/opt/update/CydaTix.exe");

            Assert.Equal(TaskStatus.Done, new TSetStartup().Execute().Status);
            using (RegistryKey startupKey = UpdateRegistryUtil.OpenStartupRegistry(false))
                Assert.Equal("/opt/update/CydaTix.exe", startupKey.GetValue(Constants.AppTitle));
        }
    }
}
