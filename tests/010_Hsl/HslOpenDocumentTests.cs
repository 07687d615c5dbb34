using System.Collections.Generic;
using System.IO;
using Hnc.Controls.Manager;
using Hnc.Office.Util;
using Hsl;
using Hsl.Define;
using HslAppModule;
using HncParameterSetModule;
using Xunit;

namespace Suite.Tests.Hsl
{
    /// <summary>
    /// Opening a document as HslFileManager.OpenDocument does (its set, run through the frame's action), closing it, and
    /// the recent list the open adds to.
    /// </summary>
    public class HslOpenDocumentTests
    {
        // Plays HslApp and HslFrame: the frame the engine asks for, and what the engine asks that frame to do.
        private sealed class AppSite : IHslAppSiteCli, IHslFrameSiteCli
        {
            public HslFrameProxy Frame;
            public List<string> Calls = new List<string>();
            public HslFrameProxy CreateFrame(bool isShow, bool isNewDoc)
            {
                Frame = HslAppProxy.GetInstance().CreateNewFrame();
                Frame.SetFrameSite(this, null);
                return Frame;
            }
            public bool InitLayout(int layoutType, bool isAttach) { return true; }
            public void SetActiveLayout(int layoutType, bool isRTLView) { }
            public void ShowFrame(bool isShow) { Calls.Add("ShowFrame"); }
            public void CloseForceFrame() { Calls.Add("CloseForceFrame"); HslAppProxy.GetInstance().DestroyFrame(Frame); }
            public void CreateWebShowFrame(int showMode, int left, int top, int right, int bottom) { Calls.Add("CreateWebShowFrame"); }
        }

        private static bool Open(AppSite site, string filePath)
        {
            HslAppProxy.GetInstance().InitInstance();
            HslAppProxy.GetInstance().SetSite(site);
            HncParameterSet docSet = new HncParameterSet(12292);
            HncParameterArray pathArray = new HncParameterArray(1);
            pathArray.SetString(0, filePath);
            docSet.SetItemArray(28672, pathArray);
            docSet.SetUInt(28673, 6, 0u);
            docSet.SetUInt(28676, 6, 0u);
            docSet.SetUInt(28677, 6, 0u);
            return HslActionManager.GetInstance().CreateAction(null, HslAID.HSLAID_OPEN_DOCUMENT).Execute(docSet);
        }

        [Fact]
        public void AnExistingFileOpensInItsFrameWhichIsShownAndAMissingOneFails()
        {
            string filePath = Path.GetTempFileName();
            try
            {
                AppSite site = new AppSite();
                Assert.True(Open(site, filePath));
                Assert.Equal(filePath, site.Frame.GetDocumentPath());
                Assert.Equal(new[] { "ShowFrame" }, site.Calls);

                // The close action, as the CloseDocument command runs it, closes the active frame through its site.
                HslAppProxy.GetInstance().SetActiveFrame(site.Frame);
                Assert.True(HslActionManager.GetInstance().CreateAction(null, HslAID.HSLAID_CLOSE_DOCUMENT).Execute(null));
                Assert.Equal(new[] { "ShowFrame", "CloseForceFrame" }, site.Calls);
                Assert.Equal(-1, HslAppProxy.GetInstance().FindDocumentOpened(filePath));

                site = new AppSite();
                Assert.False(Open(site, filePath + ".missing"));
                Assert.False(site.Frame.IsAttachDocument());
                Assert.Equal(new[] { "CloseForceFrame" }, site.Calls);
            }
            finally
            {
                File.Delete(filePath);
            }
        }

        [Fact]
        public void AnOpenedFileIsListedWithThePageLastSavedAtAndReadBackByANewRecentManager()
        {
            string filePath = Path.GetTempFileName();
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            try
            {
                AppSite site = new AppSite();
                Assert.True(Open(site, filePath));
                HslRecentManager manager = new HslRecentManager { IniManager = new IniManager(folder, true), PathManager = new PathManager { AppName = "HShow" } };
                manager.AddLastFile(filePath, 4);
                // As the open actor lists the file the open action opened; a file that isn't there is not listed.
                manager.AddLastFile(site.Frame.GetDocumentPath(), -1);
                manager.AddLastFile(filePath + ".missing", -1);

                // The next run's recent manager, and the launcher's recent panel, read the saved list back.
                HslRecentManager next = new HslRecentManager { IniManager = new IniManager(folder, true), PathManager = new PathManager { AppName = "HShow" } };
                List<RecentFileData> list = HslRecentManager.GetHShowLastFileListInfos(next.IniManager);
                Assert.Single(list);
                Assert.Equal(Path.GetFullPath(filePath), list[0].PathName);
                Assert.Equal(4, list[0].LastPageIndex);
                Assert.Equal(list[0].PathName, Assert.Single(next.GetRecentFileListInfos("HShow")).PathName);
            }
            finally
            {
                File.Delete(filePath);
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            }
        }
    }
}
