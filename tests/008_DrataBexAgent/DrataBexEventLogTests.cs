using System.IO;
using DrataBex.Agent;
using Xunit;

namespace Suite.Tests.DrataBexAgent
{
    [Collection("DrataBexAgent")]
    public class DrataBexEventLogTests
    {
        [Fact]
        public void Log_StartsFreshFileAndWritesOnlyEnabledLevels()
        {
            string file = Path.GetTempPath() + "DrataBexAgent.log";
            File.WriteAllText(file, "old run\n");

            new DrataBexEventLog();
            DrataBexEventLog.Error("channel lost");
            DrataBexEventLog.Debug("hidden detail");

            string text = File.ReadAllText(file);
            Assert.DoesNotContain("old run", text);
            Assert.Contains("DrataBexAgent.log is created.", text);
            Assert.Contains(" [ERROR]   channel lost", text);
            Assert.DoesNotContain("hidden detail", text);
        }
    }
}
