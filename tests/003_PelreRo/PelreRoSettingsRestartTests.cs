using System;
using System.Collections.Generic;
using System.IO;
using Hnc.Controls.Manager;
using Hnc.Office.Util;
using PelreRo;
using Xunit;

namespace Suite.Tests.PelreRo
{
    /// <summary>The settings a run saves are read by the next run (the engine's ini store under the user's data folder).</summary>
    public class PelreRoSettingsRestartTests
    {
        // As the engine does when PelreRoFrameEngine sets the manager: an ini store under the user's data folder.
        private static PelreRoRecentManager Start(string dataFolder)
        {
            return new PelreRoRecentManager { IniManager = new IniManager(dataFolder, true), PathManager = new PathManager { AppName = "PelreRo" } };
        }

        [Fact]
        public void SavedSettingsAreReadAfterARestart()
        {
            string dataFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            try
            {
                PelreRoRecentManager first = Start(dataFolder);
                Dictionary<string, bool> settings = new Dictionary<string, bool>();
                first.LoadDefaultSettings(settings);
                settings["topMost"] = true;
                settings["statusBar"] = false;
                first.SaveDefaultSettings(settings);

                Dictionary<string, bool> reread = new Dictionary<string, bool>();
                Start(dataFolder).LoadDefaultSettings(reread);
                Assert.True(reread["topMost"]);
                Assert.False(reread["statusBar"]);
                Assert.True(reread["finishByCloseButton"]);
            }
            finally
            {
                if (Directory.Exists(dataFolder))
                    Directory.Delete(dataFolder, true);
            }
        }
    }
}
