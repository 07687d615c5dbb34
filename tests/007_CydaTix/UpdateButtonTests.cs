using System.Threading.Tasks;
using Talretec.Update.Control;
using Talretec.UpdateService;
using TaskStatus = Talretec.UpdateService.TaskStatus;
using Talretec.UpdateService.Task.TaskItem;
using Xunit;

namespace Suite.Tests.CydaTix
{
    [Collection("UpdateNotices")]
    public class UpdateButtonTests
    {
        // Plays the service: waits for the accepted download, then sends its answer.
        private static Task AnswerDownload(UpdateNotifyData answer)
        {
            return Task.Run(() =>
            {
                while ((int)new TWaitT2SNotify().Execute().TaskResult != (int)UpdateNotifyData.DownloadAccepted) { }
                new TNotifyToTray(answer).Execute();
            });
        }

        [Theory]
        [InlineData(UpdateNotifyData.UpdateDownloaded, TaskStatus.Done)]
        [InlineData(UpdateNotifyData.UpdateError, TaskStatus.Error)]
        public void DownloadWaitsForTheServiceAnswer(UpdateNotifyData answer, TaskStatus status)
        {
            new TNotifyToTray(UpdateNotifyData.Update).Execute();
            Task service = AnswerDownload(answer);

            // The download step waits for the service without end: bound it so a lost notice fails the test.
            Task<UpdateTaskItemResult> download = Task.Run(() => new TDownload().Execute());
            Assert.True(download.Wait(30000));
            Assert.Equal(status, download.Result.Status);
            Assert.True(service.Wait(5000));
        }

        [Fact]
        public void UpdateAsksTheServiceToInstall()
        {
            new TRunTalretecStudio().Execute();

            Assert.Equal((int)UpdateNotifyData.Update, new TWaitT2SNotify().Execute().TaskResult);
        }
    }
}
