using System.Collections.Generic;
using Hnc.Controls.Manager;
using Hnc.Office.Util;
using Hsl;
using Xunit;

namespace Suite.Tests.Hsl
{
    /// <summary>The last-working-position list the frame keeps per document (HslRecentManager, set on the engine by HslFrameEngine).</summary>
    public class HslRecentManagerTests
    {
        private static HslRecentManager NewManager()
        {
            return new HslRecentManager { IniManager = new IniManager(), PathManager = new PathManager { AppName = "HShow" } };
        }

        private static RecentFileData Data(string path, string modified, int page)
        {
            return new RecentFileData { PathName = path, AppName = "HShow", LastPageIndex = page, LastWorkingTime = "202401311530", LastModifiedTime = modified };
        }

        [Fact]
        public void NewestEntryComesFirstAndRoundTripsThroughXml()
        {
            HslRecentManager manager = NewManager();
            manager.AddLastFileList(Data("a.show", "t1", 3));
            manager.AddLastFileList(Data("b.show", "t1", 5));

            List<RecentFileData> list = HslRecentManager.GetHShowLastFileListInfos(manager.IniManager);
            Assert.Equal(2, list.Count);
            Assert.Equal("b.show", list[0].PathName);
            Assert.Equal(5, list[0].LastPageIndex);
            Assert.Equal("202401311530", list[0].LastWorkingTime);
            Assert.Equal("t1", list[1].LastModifiedTime);
        }

        [Fact]
        public void SamePathAndTimeReplacesButANewTimeIsKept()
        {
            HslRecentManager manager = NewManager();
            manager.AddLastFileList(Data("a.show", "t1", 3));
            manager.AddLastFileList(Data("a.show", "t1", 7));
            manager.AddLastFileList(Data("a.show", "t2", 1));

            List<RecentFileData> list = HslRecentManager.GetHShowLastFileListInfos(manager.IniManager);
            Assert.Equal(2, list.Count);
            Assert.Equal("t2", list[0].LastModifiedTime);
            Assert.Equal(7, list[1].LastPageIndex);
        }

        [Fact]
        public void ListIsCappedAtFiftyAndIncompleteEntriesAreRefused()
        {
            HslRecentManager manager = NewManager();
            for (int i = 0; i < 53; i++)
                manager.AddLastFileList(Data("f" + i + ".show", "t", i));
            manager.AddLastFileList(Data(null, "t", 1));

            List<RecentFileData> list = HslRecentManager.GetHShowLastFileListInfos(manager.IniManager);
            Assert.Equal(50, list.Count);
            Assert.Equal("f52.show", list[0].PathName);
            Assert.Equal("f3.show", list[49].PathName);
        }
    }
}
