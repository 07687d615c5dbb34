/*
 * Runs new, open, save and print for document frames through one lazily created instance. New,
 * open and save share one pattern: if the isFileSerialize flag shows another of them in progress,
 * the call is re-posted to the WPF dispatcher at Background priority and returns false at once;
 * otherwise the flag is set inside FileSerializeLock, window updates are locked around the native
 * call, and both are cleared afterwards. After success, open and save record the file in the
 * recent list through AddLastFile, save also rebuilds the title bar caption, and new and open
 * request a background UI update.
 */
using System;
using HncParameterSetModule;
using System.IO;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Threading;
using Hsl.Define;

namespace Hsl
{
    /// <summary>
    /// 该类采用的单例模式。该类管理可能存在的多个Frame(窗口)中的文档。如果有多个窗口
    /// 时相关打开/保存等操作只能在当前窗口(WorkInstance)中操作。
    /// </summary>
    public sealed class HslFileManager
    {
        /// <summary>
        /// Created on the first read of Instance; the private constructor leaves Instance as the
        /// only way to obtain an object.
        /// </summary>
        private static HslFileManager s_Instance = null;
        private object FileSerializeLock = new object();
        /// <summary>
        /// Read outside the lock as a busy check and set only inside it, so a call that finds it
        /// true is deferred to the dispatcher instead of waiting on the lock.
        /// </summary>
        private bool isFileSerialize = false;

        public static HslFileManager Instance
        {
            get
            {
                if (s_Instance == null)
                {
                    s_Instance = new HslFileManager();
                }

                return s_Instance;
            }
        }

        private HslFileManager()
        {
        }

        /// <param name="isShowFrame">是否显示窗口(Frame)</param>
        public bool NewDocument(bool isShowFrame)
        {
            // The deferred call repeats this method later with the same argument; its result is
            // discarded, so callers see false here even if the retry succeeds.
            if (isFileSerialize)
            {
                System.Windows.Application app = System.Windows.Application.Current;
                app.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(()
                    => { this.NewDocument(isShowFrame); }));
                return false;
            }
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            // Auto-loading is switched off so the three panels are not loaded while the document
            // is being created; they are loaded explicitly only after success.
            frame.FrameWindow.ToolBoxPanel.IsAutoLoad = false;
            frame.FrameWindow.ToolBarPanel.IsAutoLoad = false;
            frame.FrameWindow.StatusBarPanel.IsAutoLoad = false;

            bool bOk = false;
            lock (FileSerializeLock)
            {
                isFileSerialize = true;

                // Window updates stay locked only for the duration of the native call and are
                // released before the busy flag is cleared.
                frame.FrameWindow.IsUpdateLock = true;
                bOk = HslApp.Instance.AppProxy.NewDocument(isShowFrame);
                frame.FrameWindow.IsUpdateLock = false;

                isFileSerialize = false;
            }

            // On failure auto-loading of the panels is turned back on before returning.
            if (bOk == false)
            {
                frame.FrameWindow.ToolBoxPanel.IsAutoLoad = true;
                frame.FrameWindow.ToolBarPanel.IsAutoLoad = true;
                frame.FrameWindow.StatusBarPanel.IsAutoLoad = true;
                return false;
            }

            //加载工具箱
            frame.FrameWindow.ToolBoxPanel.LoadCurrent(
                frame.FrameWindow.MenuBar.GetDefaultToolBoxId());
            //加载工具条
            frame.FrameWindow.ToolBarPanel.LoadCurrent();
            //加载状态条
            frame.FrameWindow.StatusBarPanel.LoadCurrent();

            // Auto-loading is restored only after the explicit loads above.
            frame.FrameWindow.ToolBoxPanel.IsAutoLoad = true;
            frame.FrameWindow.ToolBarPanel.IsAutoLoad = true;
            frame.FrameWindow.StatusBarPanel.IsAutoLoad = true;

            HslApp.ControlEngine.UpdaterManager.Update(-1, Hnc.Controls.Views.FrameWindow.UpdatePriority.Background);

            return true;
        }

        /// <summary>
        /// 打开指定的文档
        /// </summary>
        public bool OpenDocument(string filePath, bool isShowFrame, bool forcedReadOnly, bool isSlideShow, bool isLauncher = false)
        {
            if (isFileSerialize)
            {
                // When the last error is TooManyWindow the open is dropped rather than re-posted.
                if(HslApp.LastError == HslDef.FrameErrorType.TooManyWindow)
                {
                    return false;
                }
                System.Windows.Application app = System.Windows.Application.Current;
                app.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(()
                    => { this.OpenDocument(filePath, isShowFrame, forcedReadOnly, isSlideShow, isLauncher); }));
                return false;
            }
            // Cleared before each attempt so a stale TooManyWindow from an earlier open does not
            // make later deferred opens get dropped.
            HslApp.LastError = HslDef.FrameErrorType.No;
            if (HslApp.Instance.Current == null)
            {
                // A frame is created when none is current; if there is still none, the open fails.
                HslApp.Instance.CreateFrame();
            }

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            // The path goes into a one-element string array and each flag is stored as an unsigned
            // 0 or 1; for example forcedReadOnly true and isSlideShow false give 1 and 0.
            HncParameterSet docSet = new HncParameterSet(12292);
            HncParameterArray pathArray = new HncParameterArray(1);
            pathArray.SetString(0, filePath);

            docSet.SetItemArray(28672, pathArray);

            docSet.SetUInt(28673, 6,
                (uint)(forcedReadOnly ? 1 : 0));

            docSet.SetUInt(28676, 6,
                (uint)(isSlideShow ? 1 : 0));

            docSet.SetUInt(28677, 6,
                (uint)(isLauncher ? 1 : 0));

            bool bOk = false;
            lock (FileSerializeLock)
            {
                isFileSerialize = true;

                frame.FrameWindow.IsUpdateLock = true;
                // Whatever the result of the open action, any launcher on the frame manager's
                // current frame is closed while still inside the lock.
                bOk = frame.ExecuteSetAction(53761, docSet);
                if (HslApp.FrameManager.CurrentFrame.Launcher != null)
                {
                    HslApp.FrameManager.CurrentFrame.Launcher.Close();
                }
                frame.FrameWindow.IsUpdateLock = false;

                isFileSerialize = false;
            }

            // The parameter set is disposed on both success and failure, before the result is
            // checked.
            docSet.Dispose();
            if (bOk == false)
            {
                return false;
            }

            // An open passes -1 as the working page, unlike a save, which passes a page index of 0
            // or more.
            AddLastFile(filePath, -1);

            //处理自定义目录
            Hnc.Controls.Panels.Linear userCatalogLinear = HslApp.FrameManager.CurrentFrame.WorkspaceManager.Find(
                "IDC_UserCatalogLinear", true) as Hnc.Controls.Panels.Linear;
            // Only when the workspace contains the user catalog panel is its catalog cleared,
            // keyed by that panel's hash code.
            if (userCatalogLinear != null)
            {
                HslAppModule.HslUIHelper uiHelper = frame.GetUIHelper();
                if (uiHelper != null)
                {
                    uiHelper.UserCatalogClear(userCatalogLinear.GetHashCode());
                }
            }

            HslApp.ControlEngine.UpdaterManager.Update(-1, Hnc.Controls.Views.FrameWindow.UpdatePriority.Background);

            return true;
        }

        /// <summary>
        /// 保存指定的文档。
        /// </summary>
        /// <param name="frame">HSL框架:HslFrame</param>
        /// <param name="filePath">文档完整路径</param>
        /// <param name="isSaveAs">另存为</param>
        /// <returns>成功返回true；否则返回false</returns>
        public bool SaveDocument(HslFrame frame, string filePath, bool isSaveAs)
        {
            if (isFileSerialize)
            {
                System.Windows.Application app = System.Windows.Application.Current;
                app.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(()
                    => { this.SaveDocument(frame, filePath, isSaveAs); }));
                return false;
            }
            if (frame == null)
            {
                return false;
            }

            string strExtension = Path.GetExtension(filePath);
            // For example "C:\docs\talk" has no extension and gets "." plus the IDS_SlideFileType
            // string appended; a path that already has an extension is kept as given.
            if (strExtension == string.Empty)
            {
                //文件无扩展名时添加之
                filePath = string.Format("{0}.{1}", filePath, HslApp.StringManager.GetString("IDS_SlideFileType"));
            }

            bool bSaveSucceed = false;
            lock (FileSerializeLock)
            {
                isFileSerialize = true;
                // PostSaveDocument runs only if PreSaveDocument succeeded and SaveDocument
                // returned something other than -1; otherwise bSaveSucceed stays false and the
                // method returns false.
                if (frame.PreSaveDocument(filePath))
                {
                    bool isFileInUse = false;  //文件是否被其他进程占用          
                    long ret = frame.SaveDocument(filePath, isSaveAs, isFileInUse);
                    if (ret != -1)
                    {
                        string docPath = frame.GetDocumentPath();
                        // A non-empty path reported by the frame replaces filePath, so the recent
                        // list and caption use the path the frame holds.
                        if (docPath.Length > 0)
                        {
                            filePath = docPath;
                        }
                        frame.PostSaveDocument(filePath);
                        bSaveSucceed = true;
                    }
                }
                isFileSerialize = false;
            }

            if (bSaveSucceed == false)
            {
                return false;
            }

            HslAppModule.HslMarker marker = frame.GetMarker();
            // The working page is clamped to at least 0 and is 0 when there is no marker; for
            // example a page index of -1 is recorded as 0.
            AddLastFile(filePath, marker != null ? Math.Max(0, marker.GetWorkingPageIndex()) : 0);

            string title = Path.GetFileName(filePath);
            string directoryPath = Path.GetDirectoryName(filePath);

            // A saved document is shown with its name and folder, as neither new nor read-only.
            SetFrameCaption(frame, title, directoryPath, false, false);

            return true;
        }

        /// <summary>
        /// Puts the document first in the recent list; an open passes page -1 (see HslRecentManager.AddLastFile).
        /// </summary>
        internal void AddLastFile(string filePath, int workingPageIndex)
        {
            // If the engine's recent manager is not an HslRecentManager, nothing is recorded.
            HslRecentManager recentManager = HslApp.ControlEngine.RecentManager as HslRecentManager;
            if (recentManager != null)
            {
                recentManager.AddLastFile(filePath, workingPageIndex);
            }
        }

        public bool SaveImageFile(string filePath)
        {
            return false;
        }

        /// <summary>
        /// 直接将文件打印到打印机上
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="printerName">打印机名称</param>
        /// <param name="option">代码为单页双页</param>
        /// <param name="count">打印份数</param>
        /// <param name="colorType">页面颜色</param>
        public bool PrintDocument(string filePath, string printerName, int option, int count, int colorType)
        {
            // An empty or missing path, or a file that does not exist, returns false without
            // reaching the printer call.
            if (string.IsNullOrEmpty(filePath))
            {
                return false;
            }

            if (!System.IO.File.Exists(filePath))
            {
                return false;
            }
            return HslApp.Instance.AppProxy.PrintFile(filePath, printerName, option, count, colorType);
        }

        /// <summary>
        /// 设置窗口标题
        /// </summary>
        private string SetFrameCaption(HslFrame frame, string fileName, string directoryPath,  bool isNewDoc, bool isReadOnly)
        {
            // Builds the caption in two steps: name plus folder unless isNewDoc, then the app
            // title; for example "a.pptx" in "C:\x" gives "a.pptx [C:\x] - App", or "a.pptx [C:\x]
            // [ReadOnly] - App" when read-only. The returned string omits the app title part.
            string captionTitle = null;
            //设置标题
            System.Text.StringBuilder formatString = new System.Text.StringBuilder();
            if (isNewDoc)
            {
                //新建一个文档时
                captionTitle = fileName;
            }
            else
            {
                formatString.Clear();
                formatString.AppendFormat("{0} [{1}]", fileName, directoryPath);
                captionTitle = formatString.ToString();
            }

            // Only a new document with a null fileName leaves captionTitle null, in which case the
            // title bar is not changed.
            if (captionTitle != null)
            {
                string appTitle = HslApp.StringManager.GetString("IDS_APPTITLE");

                formatString.Clear();
                if (isReadOnly)
                {
                    //只读
                    string readOnlyTitle = HslApp.StringManager.GetString("IDS_ReadOnlyTitle");
                    formatString.AppendFormat("{0} [{1}] - {2}",
                        captionTitle, readOnlyTitle, appTitle);
                }
                else
                {
                    //可读写
                    formatString.AppendFormat("{0} - {1}", captionTitle, appTitle);
                }

                frame.FrameWindow.TitleBar.Caption = formatString.ToString();
            }

            return captionTitle;
        }

        /// <summary>
        /// Scans frames by index and returns true as soon as any frame's document title equals
        /// captionTitle exactly under ordinal, case-sensitive comparison; null frames and null
        /// titles are skipped, and a null captionTitle returns false.
        /// </summary>
        private bool FindFrameCaption(string captionTitle)
        {
            if (captionTitle == null)
            {
                return false;
            }

            int count = HslApp.Instance.GetFrameCount();
            for (int i = 0; i < count; i++ )
            {
                HslFrame frame = HslApp.Instance.GetAt(i);
                if (frame != null)
                {
                    string docTitle = frame.GetDocumentTitle();
                    if (docTitle != null)
                    {
                        if (captionTitle.Equals(docTitle))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }
    }
}
