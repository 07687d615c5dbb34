using Talretec.Update.Control;
using Talretec.UpdateService;
using Talretec.UpdateService.Task.TaskItem;
using Xunit;

namespace Suite.Tests.CydaTix
{
    [Collection("UpdateNotices")]
    public class UpdateButtonTests
    {
        [Fact]
        public void UpdateAsksTheServiceToInstall()
        {
            new TRunTalretecStudio().Execute();

            Assert.Equal((int)UpdateNotifyData.Update, new TWaitT2SNotify().Execute().TaskResult);
        }
    }
}
