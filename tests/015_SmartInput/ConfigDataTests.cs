using System.IO;
using SmartInput;
using Xunit;

namespace Suite.Tests.SmartInput
{
    [Collection("SmartInputRegistry")]
    public class ConfigDataTests
    {
        [Fact]
        public void Settings_RoundTripThroughTheRegistry()
        {
            ConfigData.SetWindowPos(new double[] { 820, 540.5, 2 });
            Assert.Equal(new double[] { 820, 540.5, 2 }, ConfigData.GetWindowPos());

            ConfigData.SetSaveNotification(false);
            Assert.False(ConfigData.GetSaveNotification());
            ConfigData.SetSaveNotification(true);
            Assert.True(ConfigData.GetSaveNotification());

            ConfigData.SetExitWhenClose(true);
            Assert.True(ConfigData.GetExitWhenClose());
            ConfigData.SetExitWhenClose(false);
            Assert.False(ConfigData.GetExitWhenClose());
        }

        [Fact]
        public void SavePath_ChosenFolderIsReadBackWithSeparator()
        {
            string folder = Path.Combine(Path.GetTempPath(), "SmartInputSaved");
            ConfigData.SetSavePath(folder);
            ConfigData.SetSavePath("");
            Assert.Equal(folder + Path.DirectorySeparatorChar, ConfigData.GetSavePath());
        }
    }
}
