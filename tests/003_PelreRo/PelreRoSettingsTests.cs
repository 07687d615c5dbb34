using System.Collections.Generic;
using Hnc.Controls.Manager;
using Hnc.Office.Util;
using Microsoft.Win32;
using PelreRo;
using Xunit;

namespace Suite.Tests.PelreRo
{
    /// <summary>The settings behind the tray and system menus (PelreRoApp reads them by key).</summary>
    public class PelreRoSettingsTests
    {
        // The engine gives a recent manager its ini store and paths (PelreRoFrameEngine sets the manager on the engine).
        private static PelreRoRecentManager NewManager()
        {
            return new PelreRoRecentManager { IniManager = new IniManager(), PathManager = new PathManager { AppName = "PelreRo" } };
        }

        [Fact]
        public void SavedSettingIsReadBackOverTheDefaults()
        {
            PelreRoRecentManager manager = NewManager();
            Dictionary<string, bool> settings = new Dictionary<string, bool>();
            manager.LoadDefaultSettings(settings);
            Assert.Equal(7, settings.Count);
            Assert.True(settings["finishByCloseButton"]);
            Assert.False(settings["topMost"]);

            settings["topMost"] = true;
            manager.SaveDefaultSettings(settings);

            Dictionary<string, bool> reread = new Dictionary<string, bool>();
            manager.LoadDefaultSettings(reread);
            Assert.True(reread["topMost"]);
            Assert.True(reread["finishByCloseButton"]);
        }

        [Fact]
        public void ReloadIntoTheSameSettingsDropsUnsavedChanges()
        {
            // menu_Popup reloads into the dictionary the frame holds, so its check marks show what was saved.
            PelreRoRecentManager manager = NewManager();
            Dictionary<string, bool> settings = new Dictionary<string, bool>();
            manager.LoadDefaultSettings(settings);
            settings["autoStart"] = true;

            manager.LoadDefaultSettings(settings);

            Assert.False(settings["autoStart"]);
        }

        [Fact]
        public void AutoStartIsRegisteredAndRemovedInTheRunKey()
        {
            const string runKey = @"Software\Microsoft\Windows\CurrentVersion\Run";
            PelreRoUtil.SetAutoStart(true);
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(runKey))
            {
                Assert.Contains("PelreRo.exe", key.GetValue("PelreRo") as string);
            }

            PelreRoUtil.SetAutoStart(false);
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(runKey))
            {
                Assert.Null(key.GetValue("PelreRo"));
            }
        }
    }
}
