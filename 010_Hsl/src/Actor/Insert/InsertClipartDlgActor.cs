/*
 * Drives a clipart picker dialog and turns the user's choice into an engine action. OnInit checks
 * that clipart data is present and shows an open modeless dialog if one exists. Otherwise it lets
 * the base class build the dialog, then attaches a private site object that the dialog calls back
 * into. The site fills category and image lists from a draw-template manager and fills a download
 * list from asset information. It also initialises keyword search once per application and runs
 * the stored action on the converted dialog set. LoadCategoryList calls SetLists itself, and
 * LoadImageList relies on the lists that call chose.
 */
using System;
using Hsl.Define;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using Hnc.Office.Dlg;
using Hnc.Office.Util;
using Hnc.Office.Controls.Manager;

namespace Hsl.Actor.Insert
{
    internal class InsertClipartDlgActor : HslDlgActor
    {
        /// <summary>
        /// Returns false to stop the command in three cases: clipart data is absent and a download
        /// is requested; a modeless dialog with this name is already open and is shown again; or
        /// base initialisation fails.
        /// </summary>
        protected override bool OnInit(HslCommand command)
        {
            bool hasClipartFile = true;
            // The two category files are checked only when the LightSize option is on and TFOffice
            // is off; in every other configuration the data is taken as present.
            if (!HslApp.ControlEngine.Framework.IsOption("TFOffice")
                  && HslApp.ControlEngine.Framework.IsOption("LightSize"))
                hasClipartFile = Hnc.Office.Util.InternalAddin.HncExistInternalAddin(@"${SharedData}\Clipart\category.ini")
                                 && Hnc.Office.Util.InternalAddin.HncExistInternalAddin(@"${SharedData}\Clipart\CommonClipart\category.ini");

            if (!hasClipartFile)
            {
                Hnc.Office.Util.InternalAddin.HncDownloadInternalAddin("IDS_InsertClipart");
                return false;
            }

            // IsInit is read before base.OnInit runs, and the site is created only when it was
            // false at that point. So the modeless flag and site are set up only on a first
            // initialisation.
            bool isInit = this.IsInit;

            Dialog dlg = HslApp.ControlEngine.DlgManager.GetModeless(command.DlgName);
            // An open modeless dialog is shown again instead of a second one being built, and
            // false ends this command there.
            if (dlg != null)
            {
                dlg.Show();
                return false;
            }

            if (!base.OnInit(command))
                return false;

            if (!isInit)
            {
                // Only action id 0x81F2 switches the dialog to modeless; other actions leave
                // IsModeless as it was.
                if (0x81F2 == this.ActionId)
                    this.IsModeless = true;

                (base.Dlg as InsertClipartDlg).Site = new HslInsertClipartSite((base.Dlg as InsertClipartDlg)
                        , this.ParameterSetConverter, this.ActionId);
            }

            return true;
        }

        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            // A single mapping is registered with direction OnlyFromSrcToDst, so values flow from
            // the dialog's set into the SetId engine set that InsertClipart runs, and not back.
            ParameterSetConverter converter = new ParameterSetConverter(0, this.SetId);
            converter.Add(0, 0x8001,
                            0x7000, 0x8001,
                            false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.OnlyFromSrcToDst);
            return converter;
        }

        /// <summary>
        /// Callback object for the dialog. It creates and owns the draw-template manager and
        /// releases it in Dispose, while the dialog and converter are only referenced.
        /// </summary>
        private class HslInsertClipartSite : InsertClipartDlg.IInsertClipartSite, IDisposable
        {
            public InsertClipartDlg Dlg { get; private set; }

            private HslAppModule.HslDrawTemplateMgr clipartManager = null;
            /// <summary>
            /// These point at whichever category and image lists SetLists last chose. They stay
            /// null until a tab with lists is selected and keep their value when a later tab
            /// supplies none.
            /// </summary>
            private Hnc.Controls.Widgets.List currentCatList;
            private Hnc.Controls.Widgets.List currentImgList;
            private IParameterSetConverter converter = null;
            private int m_ActionID = 0;

            public HslInsertClipartSite(InsertClipartDlg dlg,
                                          IParameterSetConverter setConverter, int actionID)
            {
                m_ActionID = actionID;
                this.Dlg = dlg;
                this.converter = setConverter;
                clipartManager = new HslAppModule.HslDrawTemplateMgr();
            }

            public void Dispose()
            {
                Dispose(true);
            }

            private bool disposed = false;
            /// <summary>
            /// The disposed flag lets the manager be released on the first call only; any later
            /// call returns at once.
            /// </summary>
            protected virtual void Dispose(bool disposing)
            {
                if (disposed)
                    return;

                if (disposing)
                {
                    this.clipartManager.Dispose();
                }

                disposed = true;
            }

            /// <summary>
            /// Loads the manager's categories for the tab, then fills the category list once: user
            /// categories first, then system categories whose directory exists. Fails if the
            /// dialog, its section names, the list or either directory path is missing.
            /// </summary>
            public bool LoadCategoryList(InsertClipartDlg.TabType type)
            {
                this.SetLists(type);
                if (this.Dlg == null
                        || this.Dlg.SysSectionName == null
                        || this.Dlg.UserSectionName == null
                        || this.currentCatList == null)
                    return false;

                string szSysPath = this.GetAppDirectory(type);
                string szUserPath = this.GetAppDirectory(type, true);
                if (String.IsNullOrEmpty(szSysPath)
                    || String.IsNullOrEmpty(szUserPath))
                    return false;

                clipartManager.SetPath(szSysPath, szUserPath);
                clipartManager.SetSectionName(this.Dlg.SysSectionName,
                                                this.Dlg.UserSectionName);
                bool result = clipartManager.LoadCategory();
                if (!result)
                    return false;

                int nCount;
                // A list that already has items is left unchanged and true is returned, although
                // the manager has still reloaded its categories with this tab's paths.
                if (this.currentCatList.ItemsCount != 0)
                    return true;

                // User category names are added without any directory check, and a count of zero
                // or less adds nothing.
                nCount = clipartManager.GetCategoryIdCount(this.Dlg.UserSectionName);
                string strName = string.Empty;
                if (nCount > 0)
                {
                    for (int i = 0; i < nCount; i++)
                    {
                        strName = clipartManager.GetCategoryIdStr(this.Dlg.UserSectionName, i);
                        if (strName != null)
                            this.currentCatList.AddItem(
                                new Hnc.Controls.Data(strName, null, null));
                    }
                }

                // Only the system count treats -1 as failure, and by then the user names are
                // already in the list.
                nCount = clipartManager.GetCategoryIdCount(this.Dlg.SysSectionName);
                if (nCount == -1)
                    return false;

                string clipartDirectory = string.Empty;
                string path = string.Empty;
                for (int i = 0; i < nCount; i++)
                {
                    clipartDirectory = clipartManager.GetCategoryValueStr(this.Dlg.SysSectionName, i);
                    path = Hnc.Office.Util.PathUtil.PathToAbsolute(clipartDirectory);
                    System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(path);
                    // A system category is listed only when its value resolves to an existing
                    // directory, and an empty name is skipped even then.
                    if (di != null && di.Exists)
                    {
                        strName = clipartManager.GetCategoryIdStr(this.Dlg.SysSectionName, i);
                        if (!string.IsNullOrEmpty(strName))
                            this.currentCatList.AddItem(
                                new Hnc.Controls.Data(strName, null, null));
                    }
                }

                this.currentCatList.SelectedIndex = 0;
                return true;
            }

            public bool LoadImageList(InsertClipartDlg.TabType type)
            {
                // Needs the lists that SetLists picked, usually through LoadCategoryList; without
                // them nothing is loaded.
                if (this.Dlg == null || this.currentImgList == null || this.currentCatList == null)
                    return false;

                // The image list is cleared before any other check, so every failure below leaves
                // it empty rather than showing the previous category.
                this.currentImgList.RemoveAll();

                if (this.currentCatList.SelectedIndex == -1
                        || this.Dlg.SysSectionName == null
                        || this.Dlg.UserSectionName == null)
                    return false;

                string currentCategory = this.currentCatList.SelectedItem.ToString();
                if (string.IsNullOrEmpty(currentCategory))
                    return false;

                // StandardShape tabs load items of type 0; every other tab loads type 1.
                int itemType = (type == InsertClipartDlg.TabType.StandardShape) ? 0 : 1;
                if (!clipartManager.LoadItem(currentCategory, itemType))
                    return false;

                // 사용자 정보 추가&로딩
                int userImgCount = Math.Max(clipartManager.GetItemIdCount(this.Dlg.UserSectionName), 0);

                // 시스템 정보 로딩
                int sysImgCount = Math.Max(clipartManager.GetItemIdCount(this.Dlg.SysSectionName), 0);
                // User items come first, then system items, in one index range. Example: 3 user
                // and 5 system items give indices 0 to 7, and index 4 reads system item 4 - 3 = 1.
                // Negative counts were clamped to 0 above.
                int itemCount = userImgCount + sysImgCount;

                string strName = string.Empty;
                string clipartDirectory = string.Empty;
                for (int i = 0; i < itemCount; i++)
                {
                    if (i < userImgCount)
                    {
                        strName = clipartManager.GetItemIdStr(this.Dlg.UserSectionName, i);
                        clipartDirectory = clipartManager.GetItemValueStr(this.Dlg.UserSectionName, i);
                    }
                    else
                    {
                        strName = clipartManager.GetItemIdStr(this.Dlg.SysSectionName, i - userImgCount);
                        clipartDirectory = clipartManager.GetItemValueStr(this.Dlg.SysSectionName, i - userImgCount);
                    }

                    // Entries with no name or path, or whose file does not exist, are dropped, so
                    // positions in the list need not match manager indices.
                    if (string.IsNullOrEmpty(strName) || string.IsNullOrEmpty(clipartDirectory))
                        continue;

                    clipartDirectory = Hnc.Office.Util.PathUtil.PathToAbsolute(clipartDirectory);
                    Hnc.Controls.Image img = this.GetImage(clipartDirectory);
                    if (img != null)
                        this.currentImgList.AddItem(new Hnc.Controls.Data(strName, img, clipartDirectory));
                }

                this.currentImgList.SelectedIndex = 0;
                return true;
            }

            public bool LoadDownloadContentsList()
            {
                if (this.Dlg == null || this.Dlg.DownloadImageList == null)
                    return false;

                // This local list shadows the currentImgList field. Download content goes only to
                // the dialog's DownloadImageList and leaves the site's current lists as they were.
                Hnc.Controls.Widgets.List currentImgList = this.Dlg.DownloadImageList as List;
                if (currentImgList == null)
                    return false;

                currentImgList.RemoveAll();

                if (string.IsNullOrEmpty(this.Dlg.DownloadClipartDirectory))
                    return false;

                System.Collections.Generic.List<AssetFileInfo> assetFileInfoList = DramezaAssetInfoManager.GetAssetFileInfo("CLIPART");
                if (assetFileInfoList == null || assetFileInfoList.Count == 0)
                    return false;

                int itemCount = assetFileInfoList.Count;

                string strName = string.Empty;
                string targetFilePath = string.Empty;
                System.Text.StringBuilder builder = new System.Text.StringBuilder();

                for (int i = 0; i < itemCount; i++)
                {
                    strName = assetFileInfoList[i].Title;
                    builder.Clear();
                    // Directory and file name are joined with no separator added, so
                    // DownloadClipartDirectory has to end with one for the path to resolve. Files
                    // not found on disk are skipped below.
                    builder.AppendFormat("{0}{1}", this.Dlg.DownloadClipartDirectory, assetFileInfoList[i].FileName);
                    targetFilePath = builder.ToString();

                    if (string.IsNullOrEmpty(strName) || string.IsNullOrEmpty(targetFilePath))
                        continue;

                    targetFilePath = Hnc.Office.Util.PathUtil.PathToAbsolute(targetFilePath);

                    if (string.IsNullOrEmpty(targetFilePath))
                        continue;

                    if (!System.IO.File.Exists(targetFilePath))
                        continue;

                    Hnc.Controls.Image img = this.GetImage(targetFilePath);
                    if (img != null)
                        currentImgList.AddItem(new Hnc.Controls.Data(strName, img, targetFilePath));
                }

                currentImgList.SelectedIndex = 0;

                return true;
            }

            public bool InitKeySearch()
            {
                // Keyword search is initialised once per application. The result is kept in an app
                // property, so a success is not repeated, while a failure stores false and the
                // next call tries again.
                bool resource = (bool)HslApp.Instance.AppProperty.GetProperty(HslDef.HslFrameProperty.HSL_PROPERTY_INIT_SEARCH_KEYWORD);
                if (!resource)
                {
                    resource = HncOfficeModule.ClipartUtilProxy.InitKeySearch(1);
                    HslApp.Instance.AppProperty.SetProperty(HslDef.HslFrameProperty.HSL_PROPERTY_INIT_SEARCH_KEYWORD, resource);
                }

                return resource;
            }

            public void InsertClipart()
            {
                if (this.Dlg == null || ((ParameterSetDlg)this.Dlg).Set == null)
                    return;

                // The dialog's current set is converted through the shared converter and run with
                // the action id captured when the site was made. The engine set is disposed
                // afterwards.
                var engineSet = this.converter.ToEngineSet(((ParameterSetDlg)this.Dlg).Set);
                if (engineSet == null)
                    return;

                var frame = HslApp.Instance.Current;
                if (frame == null)
                    return;

                frame.ExecuteSetAction(this.m_ActionID, engineSet);
                engineSet.Dispose();
                engineSet = null;
            }

            public void SetLists(InsertClipartDlg.TabType type)
            {
                if (this.Dlg == null)
                    return;

                // DownloadShape selects no lists, so the fields keep whatever an earlier tab
                // chose. MyShape checks only that the shared category list exists before taking
                // both lists, and unknown tab types act as StandardShape.
                switch (type)
                {
                    case InsertClipartDlg.TabType.MyShape:
                        if (this.Dlg.SharedCategoryList != null)
                        {
                            this.currentCatList = this.Dlg.SharedCategoryList as List;
                            this.currentImgList = this.Dlg.SharedImageList as List;
                        }
                        break;
                    case InsertClipartDlg.TabType.DownloadShape:
                        break;
                    case InsertClipartDlg.TabType.StandardShape:
                    default:
                        if (this.Dlg.StandardCategoryList != null && this.Dlg.StandardImageList != null)
                        {
                            this.currentCatList = this.Dlg.StandardCategoryList as List;
                            this.currentImgList = this.Dlg.StandardImageList as List;
                        }
                        break;
                }
            }

            public Hnc.Controls.Image GetImage(string path)
            {
                // Returns null when no file exists at the path; otherwise it wraps the file in a
                // control image bound to the application's control engine.
                System.IO.FileInfo fi = new System.IO.FileInfo(path);
                if (fi == null || !fi.Exists)
                    return null;

                Hnc.Controls.Image img = new Hnc.Controls.Image(HslApp.ControlEngine, path);
                if (img == null)
                    return null;

                return img;
            }

            public string GetAppDirectory(InsertClipartDlg.TabType type,
                                bool isUserData = false)
            {
                string result = string.Empty;
                // StandardShape reads CommonClipart under SharedData for system data and under
                // UserData for user data; MyShape reads Clipart under SharedData or
                // UserSharedData. Any other tab gives null, which LoadCategoryList treats as
                // failure.
                if (type == InsertClipartDlg.TabType.StandardShape)
                {
                    result = (!isUserData) ? @"${SharedData}\Clipart\CommonClipart\"
                                           : @"${UserData}\Clipart\CommonClipart\";
                }
                else if (type == InsertClipartDlg.TabType.MyShape)
                {
                    result = (!isUserData) ? @"${SharedData}\Clipart\"
                                           : @"${UserSharedData}\Clipart\";
                }
                else
                {
                    return null;
                }

                return result;
            }

            public void SetSelectMouseMode()
            {
                HslFrame frame = HslApp.Instance.Current;
                if (frame == null)
                    return;

                // Puts the current frame's marker back into its selection state; with no frame or
                // no marker, nothing happens.
                HslAppModule.HslMarker marker = frame.GetMarker();
                if (marker == null)
                    return;

                marker.SetSelectStateEditor();
            }
        }
    }
}
