/*
 * Builds and runs the launcher page for starting a new document: a list of blank, fixed theme,
 * downloadable theme, user design and preset design thumbnails, plus an optional sign-in prompt.
 * OninitPanel wires the list and rich-text controls, then InitDoc reloads themes, fills the fixed
 * thumbnail map and both design caches, writes real theme paths into the map, and InitItems turns
 * all of it into one DataSource. Thumbnails that start as placeholders are filled later by
 * RequestSource handlers queued on the WPF dispatcher. A click, double-click or Enter on an item
 * calls ApplyTheme, which closes the launcher and opens either a new empty document or a temp copy
 * of the chosen template. OnLoaded refreshes the sign-in area and rebuilds the list when the
 * static NeedUpdate flag is set.
 */
namespace Hsl.Dlg
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Threading;
    using Hnc.Controls;
using AttrType = Hnc.Controls.AttrType;
    using Hnc.Controls.Manager;
    using Hnc.Controls.Native;
    using Hnc.Controls.Panels;
    using Hnc.Controls.Views;
    using Hnc.Controls.Widgets;
    using Hnc.Util;
    using Hnc.Office.Dlg;
    using Hnc.Office.Util;
    using HncOfficeModule;
    using HslAppModule;
    using Hsl.Updater;

    /// <summary>
    /// Panel whose layout comes from the XML resource given to the base constructor; OninitPanel
    /// looks up its controls by ID, so a handler is attached only when that ID exists in the
    /// layout.
    /// </summary>
    public class LauncherNewDocument : LauncherPanel
    {
        #region members

        /// <summary>
        /// Thumbnail list whose ItemsSource is replaced as a whole by InitItems and detached by
        /// UpdateDoc and Dispose; null when the layout has no IDC_DocList, in which case InitItems
        /// does nothing.
        /// </summary>
        private Hnc.Controls.Widgets.List docList;
        /// <summary>
        /// Set after the first Dispose call so that later calls return at once.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Created in the constructor and used for theme counts, names, paths and thumbnail images;
        /// set to null on dispose, which InitDoc, UpdateDoc and both RequestSource handlers check
        /// before doing any work.
        /// </summary>
        private HslThemeManagerProxy themeManagerProxy;
        /// <summary>
        /// Source of preset and user design entries; created in OninitPanel, so it is null before
        /// initialisation, which OnLoaded checks.
        /// </summary>
        private HslDesignList designList;

        /// <summary>
        /// Pixel size of the placeholder images made for entries whose thumbnail comes later, and
        /// the size asked of the proxy when it renders a downloadable theme thumbnail.
        /// </summary>
        private int imageWidth = 186;
        private int imageHeight = 104;
        /// <summary>
        /// Fixed thumbnails keyed by theme name and filled by InitLauncherThumbnailInfo;
        /// InitThemeList writes the real file path into matching entries, and InitItems lists only
        /// entries with a path, apart from the blank-document entry, which it adds first whenever
        /// present.
        /// </summary>
        private Dictionary<string, HslThemeInfo> thumbnailInfoMap = new Dictionary<string, HslThemeInfo>();
        /// <summary>
        /// Preset design cache; ApplyTheme indexes it with the Index stored on Design items, so
        /// this list and the item indexes must be rebuilt together.
        /// </summary>
        private List<ToolTipData> defaultDesignList = new List<ToolTipData>();
        /// <summary>
        /// User design cache, looked up the same way for User items; OnLoaded refills it when the
        /// design list reports a user category change and then rebuilds the items.
        /// </summary>
        private List<Data> userDesignList = new List<Data>();
        /// <summary>
        /// Fallback picture used whenever a thumbnail file cannot be loaded or a theme has no image
        /// file on disk.
        /// </summary>
        private static string noPreviewImagePath = "launcher_no_preview_document_portrait_show.png";

        private Button logInButton;
        /// <summary>
        /// Rich text that shows the sign-in prompt with a clickable link; OnLoaded runs its sign-in
        /// handling only when this control exists.
        /// </summary>
        private RichEdit richEdit;
        /// <summary>
        /// Narrow, non-interactive rich text that only draws a single coloured bullet beside the
        /// prompt.
        /// </summary>
        private RichEdit dotrichEdit;

        #endregion

        /// <summary>
        /// The proxy is made here so that InitDoc, called from OninitPanel, already has it; the
        /// shared NeedUpdate flag is reset so a new instance starts with no pending rebuild.
        /// </summary>
        public LauncherNewDocument(Engine engine)
            : base(engine, "hshow_lc_newdocument.xml")
        {
            this.themeManagerProxy = new HslThemeManagerProxy(null);
            NeedUpdate = false;
        }

        /// <summary>
        /// Static, so it is shared by every instance; when it is true, the next OnLoaded clears the
        /// list, reloads the launcher themes and rebuilds the items, then resets it to false.
        /// </summary>
        public static bool NeedUpdate { get; set; }

        /// <summary>
        /// Tells ApplyTheme where to find the file to open: None and Theme use the path stored on
        /// the item, while Design and User use the stored Index to read the file path from the
        /// preset or user design cache.
        /// </summary>
        public enum ThumbnailType
        {
            None,
            Theme,
            Design,
            User,
        };

        #region properties

        /// <summary>
        /// Folder of the fixed thumbnail images, for example
        /// BinDir\Resource\HShow\LauncherThumbnail; InitLauncherThumbnailInfo appends 00.png to
        /// 07.png to it.
        /// </summary>
        private string LauncherDir
        {
            get
            {
                return string.Format("{0}\\{1}\\{2}\\{3}", this.Engine.PathManager.BinDir,
                    "Resource",
                    "HShow",
                    "LauncherThumbnail");
            }
        }

        #endregion

        #region overrides

        //===================================================================
        // Desc> 우리가 처리해야 하는 메모리 해제와  Managed  에서의 메모리 
        //      해제를 Dispose 로 처리한다.
        //===================================================================
        protected override void Dispose(bool disposing)
        {
            // Repeated calls are ignored; the flag is set only after the base class has run.
            if (this.disposed == true)
            {
                return;
            }

            if (disposing == true)
            {

                // Handlers are detached before the list is disposed, so it can no longer call back
                // into this panel; its items source is disposed and set to null before the list
                // itself.
                if (this.docList != null)
                {
                    this.docList.Commanding -= this.docList_Commanding;
                    this.docList.KeyDown -= this.docList_KeyDown;

                    if (this.docList.ItemsSource != null)
                    {
                        this.docList.ItemsSource.Dispose();
                        this.docList.ItemsSource = null;
                    }

                    this.docList.Dispose();
                    this.docList = null;
                }

                if (this.logInButton != null)
                {
                    this.logInButton.Commanding -= LogInButton_Commanding;
                    this.logInButton.Dispose();
                    this.logInButton = null;
                }

                if (this.richEdit != null)
                {
                    this.richEdit.Dispose();
                    this.richEdit = null;
                }

                if (this.dotrichEdit != null)
                {
                    this.dotrichEdit.Dispose();
                    this.dotrichEdit = null;
                }

                // Clearing the caches and the map drops their references to design data and
                // images; nulling the proxy makes later RequestSource handlers and UpdateDoc
                // return early.
                this.userDesignList.Clear();
                this.defaultDesignList.Clear();
                this.thumbnailInfoMap.Clear();
                this.themeManagerProxy = null;
            }

            base.Dispose(disposing);
            this.disposed = true;
        }

        /// <summary>
        /// Controls are looked up once by ID and each is configured only if found; InitDoc comes
        /// last, so the list is already set up when items are assigned.
        /// </summary>
        protected override void OninitPanel()
        {
            base.OninitPanel();

            // Created before InitDoc, which reads the preset and user entries from it.
            this.designList = new HslDesignList();

            this.docList = this.Find("IDC_DocList", true) as Hnc.Controls.Widgets.List;
            if (this.docList != null)
            {
                this.docList.ContainerType = ContainerType.Canvas;
                this.docList.ChangeSelectAsFocus = true;
                // ItemClick and Commanding both go to the same handler, which then filters on the
                // event name.
                this.docList.ItemClick += this.docList_Commanding;
                this.docList.Commanding += this.docList_Commanding;
                this.docList.KeyDown += this.docList_KeyDown;
            }

            this.dotrichEdit = this.Find("IDC_DotRichEdit", true) as RichEdit;
            if (this.dotrichEdit != null)
            {
                // The bullet box only displays text: it takes no input, has no context menu and is
                // left out of hit testing, so clicks pass through it.
                this.dotrichEdit.IsDocumentEnabled = false;
                this.dotrichEdit.SetContextMenu(null);
                this.dotrichEdit.GetNativeImpl().IsHitTestVisible = false;
                this.dotrichEdit.BorderVisibility = false;
                this.dotrichEdit.MinWidth = 25;
                this.dotrichEdit.Width = 25;
            }

            this.richEdit = this.Find("IDC_InduceLogInRichEdit", true) as RichEdit;
            if(this.richEdit != null)
            {
                // Document content stays enabled here, unlike in the bullet box, so the hyperlink
                // built in InitRichEditText can be clicked.
                this.richEdit.Margin = new Thickness(-6, 3, 3, 3);
                this.richEdit.IsDocumentEnabled = true;
                this.richEdit.BorderVisibility = false;
                this.richEdit.SetContextMenu(null);
            }

            this.logInButton = this.Find("IDC_LogInButton", true) as Button;
            if(this.logInButton != null)
            {
                // The sign-in button starts the same Login flow as the hyperlink in the prompt.
                this.logInButton.ContainerType = ContainerType.UniformGrid;
                this.logInButton.BorderVisibility = true;
                this.logInButton.Commanding += LogInButton_Commanding;
                this.logInButton.FontSize = 14;
            }

            // When the current frame reports that the trial period is over, the whole list is
            // disabled, so no template can be opened from it.
            if(HslApp.Instance.Current != null && HslApp.Instance.Current.IsTrialDaysOver())
                this.docList.IsEnabled = false;

            // Fills the list once at start-up; later rebuilds go through OnLoaded and UpdateDoc.
            this.InitDoc();
        }

        /// <summary>
        /// Re-evaluates the sign-in area and, when needed, rebuilds the item list.
        /// </summary>
        protected override void OnLoaded()
        {
            base.OnLoaded();

            if (this.richEdit != null)
            {
                // The prompt is hidden when two framework options are both set or when a session
                // already exists; otherwise it is shown and its text is rebuilt, which first
                // clears any earlier blocks.
                if ((this.Engine.Framework.IsOption("TFOffice") && this.Engine.Framework.IsOption("LightSize")) ||
                    this.CheckLogIn())
                {
                    SetLogInVisibility(false);
                }
                else
                {
                    SetLogInVisibility(true);

                    this.InitRichEditText();
                }
            }

            // A change in the user design category refills the user cache and forces a full item
            // rebuild in this same call through NeedUpdate.
            if (this.designList != null && this.designList.IsUpdateUserCategory())
            {
                LauncherNewDocument.NeedUpdate = true;
                this.designList.ResetUpdateUserCategory();
                this.InitDesignList(HslDesignListType.HWP);
            }

            if (LauncherNewDocument.NeedUpdate)
            {
                // Old items are removed before the launcher themes are reloaded, so no entry keeps
                // pointing at a theme index from before the reload.
                if (this.docList.ItemsCount > 0)
                    this.docList.RemoveAll();

                // Same reload step as in InitDoc; the ref flag goes in as false and its result is
                // not read.
                this.themeManagerProxy.OnFlagLoadTheme(ThemeType.LauncherDocument);
                bool isReloadTheme = false;
                this.themeManagerProxy.ReloadTheme(ref isReloadTheme);

                // Only the items are rebuilt; the fixed thumbnail map and the preset cache keep
                // what InitDoc loaded.
                this.UpdateDoc();

                LauncherNewDocument.NeedUpdate = false;
            }
        }

        #endregion

        /// <summary>
        /// Needs a current frame and the proxy; without either nothing is loaded and the list stays
        /// empty.
        /// </summary>
        private void InitDoc()
        {
            // Check current frame
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }

            if (this.themeManagerProxy == null)
            {
                return;
            }

            // Flags launcher-document themes for loading and reloads them, so
            // GetThemeCount(LauncherDocument) in InitItems sees the current set.
            this.themeManagerProxy.OnFlagLoadTheme(ThemeType.LauncherDocument);
            bool isReloadTheme = false;
            this.themeManagerProxy.ReloadTheme(ref isReloadTheme);

            // Order matters: the map must exist before InitThemeList writes paths into it, and
            // both design caches must be filled before InitItems reads them.
            this.InitLauncherThumbnailInfo();
            this.InitDesignList(HslDesignListType.Preset);
            this.InitDesignList(HslDesignListType.HWP);
            this.InitThemeList();

            this.InitItems();
        }

        /// <summary>
        /// The old source is cleared and detached, not disposed, before InitItems assigns a new
        /// one.
        /// </summary>
        private void UpdateDoc()
        {
            if (this.themeManagerProxy == null)
            {
                return;
            }

            if(this.docList.ItemsSource != null)
            {
                this.docList.ItemsSource.Clear();
                this.docList.ItemsSource = null;
            }

            this.InitItems();
        }

        /// <summary>
        /// Builds one DataSource in display order: the blank-document entry, up to 50 downloadable
        /// launcher themes from the highest index down, the fixed themes that have a path, user
        /// designs, then preset designs. Each item's Tag is an HslThemeInfo that ApplyTheme reads
        /// to choose what to open.
        /// </summary>
        private void InitItems()
        {
            if (this.docList == null)
            {
                return;
            }

            DataSource dataSource = new DataSource(HslApp.ControlEngine);
            HslThemeInfo themeInfo;
            // The blank entry's Tag is the map entry itself, whose IsDefault flag makes ApplyTheme
            // open a new empty document.
            if (this.thumbnailInfoMap.ContainsKey("Drameza Office") == true &&
                this.thumbnailInfoMap.TryGetValue("Drameza Office", out themeInfo) == true)
            {
                ToolTipData blankTooltip = new ToolTipData(null, null, null, null);
                blankTooltip.Caption = themeInfo.Title;
                blankTooltip.Image = HslApp.ImageManager.GetFullPathImage(themeInfo.ImagePath);
                blankTooltip.Tag = themeInfo;
                dataSource.Add(blankTooltip);
            }

            int themeCount = this.themeManagerProxy.GetThemeCount(ThemeType.LauncherDocument);
            // Walks from the last theme index downward, stopping after 50 entries or at index 0:
            // with 60 themes it lists indexes 59 down to 10, and with 3 themes it lists 2, 1 and
            // 0.
            for (int i = themeCount - 1; i >= themeCount - 50 && i >= 0; i--)
            {
                string themeName = this.themeManagerProxy.GetRealThemeName(ThemeType.LauncherDocument, i);
                string themePath = this.themeManagerProxy.GetThemePath(ThemeType.LauncherDocument, i);

                Data themeImage = new Data(null, null, null);
                themeImage.Caption = themeName;
                // The image starts as an empty placeholder of the list size; its Tag carries the
                // theme index, so Image_RequestDownloadSource can fetch the real thumbnail when
                // the control asks for it.
                themeImage.Image = Image.CreateNullImage(HslApp.ControlEngine, imageWidth, imageHeight);
                themeImage.Image.Tag =
                    new Hsl.Updater.HslOwnerDrawUpdater.HslOwnerDrawingInfo(i, themeImage, 0, null);
                themeImage.Image.RequestSource += Image_RequestDownloadSource;
                // Every downloadable theme also gets a download mark as its label image.
                themeImage.LabelImage = HslApp.ImageManager.GetImage("launcher_list_download_mark.png", ImageCategory.Default);
                // Tagged as ThumbnailType.None with the theme's path, so ApplyTheme opens a copy
                // of that file.
                themeImage.Tag = new HslThemeInfo(ThemeType.LauncherDocument, ThumbnailType.None, i, themePath, string.Empty,
                    null, null, false);
                dataSource.Add(themeImage);
            }

            // Dictionary enumeration order sets the order of the fixed themes; entries whose Path
            // was never set by InitThemeList are left out.
            foreach (var entry in this.thumbnailInfoMap)
            {
                if (entry.Key == "Drameza Office")
                {
                    // 동적으로 가져오는 빈양식 처리가 별도로 있기 때문. 
                    continue;
                }

                if (string.IsNullOrEmpty(entry.Value.Path) == false)
                {
                    ToolTipData tooltip = new ToolTipData(null, null, null, null);
                    tooltip.Caption = entry.Value.Title;
                    tooltip.Image = HslApp.ImageManager.GetFullPathImage(entry.Value.ImagePath);
                    // A missing or unloadable image file falls back to the no-preview picture.
                    if (tooltip.Image == null)
                    {
                        tooltip.Image = HslApp.ImageManager.GetImage(LauncherNewDocument.noPreviewImagePath,
                            ImageCategory.Default);
                    }
                    tooltip.Tag = entry.Value;
                    tooltip.ToolTip = entry.Value.Tooltip;
                    dataSource.Add(tooltip);
                }
            }

            // index counts only entries that pass the design-data check and is stored as
            // HslThemeInfo.Index; ApplyTheme reads userDesignList at that index, so the counted
            // entries are expected to line up with the list positions.
            int index = 0;
            foreach (Data data in this.userDesignList)
            {
                var designData = data.Tag as HslDesignListData;
                if (designData == null)
                {
                    continue;
                }

                Data userTooltip = new Data(null, null, null);
                userTooltip.Caption = designData.m_FileName;
                // An encoded file shows a lock thumbnail and lock label; an entry with no image
                // path gets a placeholder filled later by Image_RequestSource; any other entry
                // loads its image file, falling back to no-preview.
                if (designData.m_IsEncode == true)
                {
                    userTooltip.Image = HslApp.ImageManager.GetImage("lock_thumbnail.png", ImageCategory.Default);
                    userTooltip.LabelImage = HslApp.ImageManager.GetImage("sm_lock.png", ImageCategory.Default);
                }
                else if (string.IsNullOrEmpty(designData.m_ImagePath) == true)
                {
                    userTooltip.Image = Image.CreateNullImage(HslApp.ControlEngine, imageWidth, imageHeight);
                    // Group index -1 marks this placeholder as something other than a launcher
                    // theme; Image_RequestSource reads the design file path from the item's Tag,
                    // which is set a few lines below and is read only when the queued work runs.
                    userTooltip.Image.Tag =
                        new Hsl.Updater.HslOwnerDrawUpdater.HslOwnerDrawingInfo(-1, userTooltip, 0, null);
                    userTooltip.Image.RequestSource += Image_RequestSource;
                }
                else
                {
                    userTooltip.Image = HslApp.ImageManager.GetFullPathImage(designData.m_ImagePath);
                    if (userTooltip.Image == null)
                    {
                        userTooltip.Image = HslApp.ImageManager.GetImage(LauncherNewDocument.noPreviewImagePath,
                            ImageCategory.Default);
                    }
                }
                userTooltip.Tag = new HslThemeInfo(ThemeType.HWP, ThumbnailType.User, index++, designData.m_FilePath,
                    null, null, null, false);
                dataSource.Add(userTooltip);
            }

            // Preset designs follow the same image rules as user designs, but they keep the
            // tooltip text from the cached entry and are tagged as Design with their own running
            // index.
            int presetIndex = 0;
            foreach (ToolTipData data in this.defaultDesignList)
            {
                var designData = data.Tag as HslDesignListData;
                if (designData == null)
                {
                    continue;
                }

                ToolTipData tooltip = new ToolTipData(null, null, null, null);
                tooltip.Caption = designData.m_FileName;
                tooltip.ToolTip = data.ToolTip;
                if (designData.m_IsEncode == true)
                {
                    tooltip.Image = HslApp.ImageManager.GetImage("lock_thumbnail.png", ImageCategory.Default);
                    tooltip.LabelImage = HslApp.ImageManager.GetImage("sm_lock.png", ImageCategory.Default);
                }
                else if (string.IsNullOrEmpty(designData.m_ImagePath) == true)
                {

                    tooltip.Image = Image.CreateNullImage(HslApp.ControlEngine, imageWidth, imageHeight);
                    tooltip.Image.Tag =
                        new Hsl.Updater.HslOwnerDrawUpdater.HslOwnerDrawingInfo(-1, tooltip, 0, null);
                    tooltip.Image.RequestSource += Image_RequestSource;
                }
                else
                {
                    tooltip.Image = HslApp.ImageManager.GetFullPathImage(designData.m_ImagePath);
                    if (tooltip.Image == null)
                    {
                        tooltip.Image = HslApp.ImageManager.GetImage(LauncherNewDocument.noPreviewImagePath,
                            ImageCategory.Default);
                    }
                }

                tooltip.Tag = new HslThemeInfo(ThemeType.HWP, ThumbnailType.Design, presetIndex++,
                    designData.m_FilePath, null, null, null, false);
                dataSource.Add(tooltip);
            }

            // Assigning the source last shows the finished list all at once.
            this.docList.ItemsSource = dataSource;
        }

        /// <summary>
        /// Fills the thumbnail of a design item when its placeholder asks for a source. The work is
        /// queued at background priority on the application dispatcher; the operation stored on the
        /// image stops it being queued twice, and both Aborted and Completed reset it so that a
        /// later request can queue again.
        /// </summary>
        private void Image_RequestSource(object sender, RoutedEventArgs e)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }

            if (this.themeManagerProxy == null)
            {
                return;
            }

            if (this.docList == null)
            {
                return;
            }

            Image image = sender as Image;
            if (image == null || image.Tag == null)
            {
                return;
            }

            Hsl.Updater.HslOwnerDrawUpdater.HslOwnerDrawingInfo info =
                image.Tag as Hsl.Updater.HslOwnerDrawUpdater.HslOwnerDrawingInfo;
            if (info == null || info.Data == null || info.Data.Image == null)
            {
                return;
            }

            if (info.Data.Image.DispatcherOperation != null)
            {
                return;
            }

            info.Data.Image.DispatcherOperation = System.Windows.Application.Current.Dispatcher.BeginInvoke(
                DispatcherPriority.Background,
                new Action(() =>
                {
                    if (info == null || info.Data == null)
                    {
                        return;
                    }

                    // Only an image that is still invalid is replaced, using a native thumbnail of
                    // the design file named in the item's HslThemeInfo; if no handle comes back,
                    // the placeholder stays, and no-preview is used only when the created image is
                    // null.
                    if (info.Data.Image != null && info.Data.Image.IsValid == false)
                    {
                        HslThemeInfo themeInfo = info.Data.Tag as HslThemeInfo;
                        if (themeInfo == null)
                        {
                            return;
                        }

                        IntPtr themeThumbnailHandle = HslApp.Instance.GetThemeThumbnail(themeInfo.Path);
                        if (themeThumbnailHandle != IntPtr.Zero)
                        {
                            info.Data.Image = Image.CreateFromHBitmap(HslApp.ControlEngine, themeThumbnailHandle);
                        }

                        if (info.Data.Image == null)
                        {
                            info.Data.Image = HslApp.ImageManager.GetImage(LauncherNewDocument.noPreviewImagePath,
                                ImageCategory.Default);
                        }
                    }
                }));

            // These handlers reset whatever image the item holds when the operation ends, which
            // may be the replacement rather than the placeholder that queued the work.
            info.Data.Image.DispatcherOperation.Aborted += (object obj, EventArgs args) =>
            {
                Hnc.Controls.Image.ResetDispatcherOperation(info.Data.Image);
            };

            info.Data.Image.DispatcherOperation.Completed += (object obj, EventArgs args) =>
            {
                Hnc.Controls.Image.ResetDispatcherOperation(info.Data.Image);
            };
        }

        /// <summary>
        /// Uses the same queuing scheme as Image_RequestSource, for downloadable launcher themes;
        /// the theme is found by the GroupIndex in the placeholder's drawing info, which is the
        /// index InitItems gave it.
        /// </summary>
        private void Image_RequestDownloadSource(object sender, RoutedEventArgs e)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }

            if (this.themeManagerProxy == null)
            {
                return;
            }

            if (this.docList == null)
            {
                return;
            }

            Image image = sender as Image;
            if (image == null || image.Tag == null)
            {
                return;
            }

            Hsl.Updater.HslOwnerDrawUpdater.HslOwnerDrawingInfo info =
                image.Tag as Hsl.Updater.HslOwnerDrawUpdater.HslOwnerDrawingInfo;
            if (info == null || info.Data == null || info.Data.Image == null)
            {
                return;
            }

            if (info.Data.Image.DispatcherOperation != null)
            {
                return;
            }

            info.Data.Image.DispatcherOperation = System.Windows.Application.Current.Dispatcher.BeginInvoke(
                DispatcherPriority.Background,
                new Action(() =>
                {
                    if (info == null || info.Data == null)
                    {
                        return;
                    }

                    // Uses the theme's image file when it exists on disk and no-preview otherwise;
                    // only if both of those come back null is the proxy asked to render an
                    // imageWidth by imageHeight thumbnail.
                    if (info.Data.Image != null && info.Data.Image.IsValid == false)
                    {
                        string imageFilePath = Path.GetFullPath(
                            themeManagerProxy.GetThemeImagePath(ThemeType.LauncherDocument,
                                info.GroupIndex));
                        if (File.Exists(imageFilePath) == true)
                        {
                            info.Data.Image = HslApp.ImageManager.GetFullPathImage(imageFilePath);
                        }
                        else
                        {
                            info.Data.Image = HslApp.ImageManager.GetImage(LauncherNewDocument.noPreviewImagePath,
                                ImageCategory.Default);
                        }

                        if (info.Data.Image == null)
                        {
                            IntPtr themeImageBuffer =
                                themeManagerProxy.GetThemeThumbnailImage(ThemeType.LauncherDocument, info.GroupIndex,
                                    imageWidth, imageHeight);
                            if (themeImageBuffer != IntPtr.Zero)
                            {
                                info.Data.Image = Image.CreateFromHBitmap(HslApp.ControlEngine, themeImageBuffer);
                            }
                        }
                    }
                }));

            info.Data.Image.DispatcherOperation.Aborted += (object obj, EventArgs args) =>
            {
                Hnc.Controls.Image.ResetDispatcherOperation(info.Data.Image);
            };

            info.Data.Image.DispatcherOperation.Completed += (object obj, EventArgs args) =>
            {
                Hnc.Controls.Image.ResetDispatcherOperation(info.Data.Image);
            };
        }
        #region Event Handler

        /// <summary>
        /// Acts only on a mouse click or double-click and ignores other command events from the
        /// list; the list's selected item decides what is applied.
        /// </summary>
        private void docList_Commanding(object sender, EventArgs e)
        {
            if (EventUtil.GetEventName(e) != "MouseDoubleClick" && EventUtil.GetEventName(e) != "MouseClick")
            {
                return;
            }

            Hnc.Controls.Widgets.List currentList = sender as Hnc.Controls.Widgets.List;
            if (currentList == null)
            {
                return;
            }

            Data data = currentList.SelectedItem;
            if (data == null)
            {
                return;
            }

            this.ApplyTheme(data);
        }

        /// <summary>
        /// Enter applies the selected item in the same way as a click and marks the key as handled;
        /// other keys pass through.
        /// </summary>
        private void docList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Enter)
            {
                Hnc.Controls.Widgets.List currentList = sender as Hnc.Controls.Widgets.List;
                if (currentList == null)
                {
                    return;
                }

                Data data = currentList.SelectedItem;
                if (data == null)
                {
                    return;
                }

                this.ApplyTheme(data);
                e.Handled = true;
            }
        }

        #endregion Event Handler

        /// <summary>
        /// Registers the blank-document entry and seven fixed themes, keyed by the theme names
        /// InitThemeList looks up. Each gets an image under LauncherDir and a localised title; only
        /// the blank entry has IsDefault set, and only the themes get a tooltip. Dictionary.Add
        /// throws on a duplicate key, so a second call on the same instance would throw.
        /// </summary>
        private void InitLauncherThumbnailInfo()
        {
            // 빈 문서 썸네일 이미지 기본 경로
            this.thumbnailInfoMap.Add("Drameza Office",
                new HslThemeInfo(ThemeType.HWP, ThumbnailType.None, 0, null, string.Format("{0}\\{1}", this.LauncherDir, "00.png")
                , HslApp.StringManager.GetString("IDS_NewDocument"), null, true));   // 빈 문서

            this.thumbnailInfoMap.Add("Afterimage",
                new HslThemeInfo(ThemeType.HWP, ThumbnailType.Theme, 1, null, string.Format("{0}\\{1}", this.LauncherDir, "01.png")
                , HslApp.StringManager.GetString("IDS_Theme02"), HslApp.StringManager.GetString("IDS_Theme02_Tooltip"), false)); // 잔상

            this.thumbnailInfoMap.Add("Check",
                new HslThemeInfo(ThemeType.HWP, ThumbnailType.Theme, 2, null, string.Format("{0}\\{1}", this.LauncherDir, "02.png")
                , HslApp.StringManager.GetString("IDS_Theme05"), HslApp.StringManager.GetString("IDS_Theme05_Tooltip"), false));

            this.thumbnailInfoMap.Add("Cross",
                new HslThemeInfo(ThemeType.HWP, ThumbnailType.Theme, 3, null, string.Format("{0}\\{1}", this.LauncherDir, "03.png")
                , HslApp.StringManager.GetString("IDS_Theme06"), HslApp.StringManager.GetString("IDS_Theme06_Tooltip"), false));

            this.thumbnailInfoMap.Add("Deep Sea",
                new HslThemeInfo(ThemeType.HWP, ThumbnailType.Theme, 4, null, string.Format("{0}\\{1}", this.LauncherDir, "04.png")
                , HslApp.StringManager.GetString("IDS_Theme08"), HslApp.StringManager.GetString("IDS_Theme08_Tooltip"), false));

            this.thumbnailInfoMap.Add("Harmony",
                new HslThemeInfo(ThemeType.HWP, ThumbnailType.Theme, 5, null, string.Format("{0}\\{1}", this.LauncherDir, "05.png")
                , HslApp.StringManager.GetString("IDS_Theme15"), HslApp.StringManager.GetString("IDS_Theme15_Tooltip"), false));

            this.thumbnailInfoMap.Add("Light",
                new HslThemeInfo(ThemeType.HWP, ThumbnailType.Theme, 6, null, string.Format("{0}\\{1}", this.LauncherDir, "06.png")
                , HslApp.StringManager.GetString("IDS_Theme19"), HslApp.StringManager.GetString("IDS_Theme19_Tooltip"), false));

            this.thumbnailInfoMap.Add("Piece",
                new HslThemeInfo(ThemeType.HWP, ThumbnailType.Theme, 7, null, string.Format("{0}\\{1}", this.LauncherDir, "07.png")
                , HslApp.StringManager.GetString("IDS_Theme26"), HslApp.StringManager.GetString("IDS_Theme26_Tooltip"), false));
        }

        /// <summary>
        /// Refills either the preset or the user cache from the design list. The target cache is
        /// cleared first, so repeated calls replace rather than append; null entries from GetData
        /// are skipped, so the cache can end up shorter than GetCount. Entries with an image path
        /// get an Image built from it.
        /// </summary>
        private void InitDesignList(HslDesignListType listType)
        {
            if (listType == HslDesignListType.Preset)
            {
                this.defaultDesignList.Clear();
            }
            else if (listType == HslDesignListType.HWP)
            {
                this.userDesignList.Clear();
            }

            int count = this.designList.GetCount(listType);
            for (int i = 0; i < count; ++i)
            {
                HslDesignListData data = this.designList.GetData(listType, i);
                if (data != null)
                {
                    ToolTipData tooltip = null;

                    if (string.IsNullOrEmpty(data.m_ImagePath) == true)
                    {
                        tooltip = new ToolTipData(null, this.GetCaptionString(data), null, data);
                    }
                    else
                    {
                        tooltip = new ToolTipData(null, this.GetCaptionString(data),
                            new Image(HslApp.ControlEngine, data.m_ImagePath), data);
                        string fileName = Path.GetFileNameWithoutExtension(data.m_FilePath);
                        // Six file names, compared without their extension and case-sensitively,
                        // get their own localised tooltip; every other entry keeps none.
                        if (fileName == "A04")
                        {
                            tooltip.ToolTip = HslApp.StringManager.GetString("IDS_SuccessTheme_Desc");
                        }
                        else if (fileName == "A19")
                        {
                            tooltip.ToolTip = HslApp.StringManager.GetString("IDS_DirectionTheme_Desc");
                        }
                        else if (fileName == "B04")
                        {
                            tooltip.ToolTip = HslApp.StringManager.GetString("IDS_MechanicsTheme_Desc");
                        }
                        else if (fileName == "B38")
                        {
                            tooltip.ToolTip = HslApp.StringManager.GetString("IDS_RestTheme_Desc");
                        }
                        else if (fileName == "C12")
                        {
                            tooltip.ToolTip = HslApp.StringManager.GetString("IDS_BlackboardTheme_Desc");
                        }
                        else if (fileName == "C41")
                        {
                            tooltip.ToolTip = HslApp.StringManager.GetString("IDS_NotebookTheme_Desc");
                        }
                    }

                    if (listType == HslDesignListType.Preset)
                    {
                        this.defaultDesignList.Add(tooltip);
                    }
                    else if (listType == HslDesignListType.HWP)
                    {
                        this.userDesignList.Add(tooltip);
                    }
                }
            }
        }

        /// <summary>
        /// Copies the real file path of each HWP theme whose name matches a key in the thumbnail
        /// map into that entry. Unmatched themes are ignored, and map entries that are never
        /// matched keep a null Path, so InitItems leaves them out.
        /// </summary>
        private void InitThemeList()
        {
            int themeCount = this.themeManagerProxy.GetThemeCount(ThemeType.HWP);
            for (int i = 0; i < themeCount; ++i)
            {
                string themeName = this.themeManagerProxy.GetThemeName(ThemeType.HWP, i);

                HslThemeInfo themeInfo;
                if (this.thumbnailInfoMap.ContainsKey(themeName) == true &&
                    this.thumbnailInfoMap.TryGetValue(themeName, out themeInfo) == true)
                {
                    themeInfo.Path = themeManagerProxy.GetThemePath(ThemeType.HWP, i);
                }
            }
        }

        /// <summary>
        /// Builds the caption from the keywords. With two or more, the first keyword is followed by
        /// up to five more in parentheses, so [a, b, c] gives "a (b, c, ...)" and more than six
        /// keywords use only the first six. One keyword gives "a..." and none gives "...".
        /// </summary>
        private string GetCaptionString(HslDesignListData listData)
        {
            string result = string.Empty;
            if (listData.m_Keywords.Length > 0)
            {
                if (listData.m_Keywords.Length > 1)
                {
                    result = listData.m_Keywords[0] + " (";
                    int maxCount = listData.m_Keywords.Length > 6 ? 6 : listData.m_Keywords.Length;
                    for (int i = 1; i < maxCount; ++i)
                    {
                        result += listData.m_Keywords[i] + ", ";
                    }

                    return result + "...)";
                }
                else
                {
                    result = listData.m_Keywords[0];
                }
            }

            return result + "...";
        }

        #region Execute

        /// <summary>
        /// Opens what the selected item stands for, provided there is a current frame and the
        /// item's Tag is an HslThemeInfo. The launcher is closed before opening unless it is
        /// flagged as loading the app; in that case it is closed only at the end, after the
        /// document has been requested.
        /// </summary>
        private void ApplyTheme(Data data)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }

            if (data == null)
            {
                return;
            }

            HslThemeInfo themeInfo = data.Tag as HslThemeInfo;
            if (themeInfo == null)
            {
                return;
            }

            FrameWindow currFrameWindow = HslApp.ControlEngine.FrameSite.CurrentFrame;

            // 런처가 호출한 템플릿을 적용 중일때는 런처를 끄지 않는다.
            if (!HslApp.ControlEngine.FrameSite.CurrentFrame.Launcher.IsAppLoading)
            {
                if (currFrameWindow.Launcher != null)
                    currFrameWindow.Launcher.Close();
            }

            // The default entry opens a new empty document, with IsDefaultNewDocument cleared
            // during the call and set back to true afterwards.
            if (themeInfo.IsDefault)
            {
                HslApp.Instance.IsDefaultNewDocument = false;
                HslFileManager.Instance.NewDocument(true);
                HslApp.Instance.IsDefaultNewDocument = true;
            }
            else
            {
                string themePath = null;
                ThumbnailType thumbnailType = themeInfo.ThumbnailType;
                switch (thumbnailType)
                {
                    case ThumbnailType.None:
                        themePath = themeInfo.Path;
                        break;

                    case ThumbnailType.Theme:
                        themePath = themeInfo.Path;
                        break;

                    // Design and User items are resolved by index into the cached lists, not from
                    // the clicked item itself.
                    case ThumbnailType.Design:
                        {
                            Data userData = defaultDesignList[themeInfo.Index];
                            HslDesignListData designData = userData.Tag as HslDesignListData;
                            themePath = designData.m_FilePath;
                        }
                        break;

                    case ThumbnailType.User:
                        {
                            Data userData = userDesignList[themeInfo.Index];
                            HslDesignListData designData = userData.Tag as HslDesignListData;
                            themePath = designData.m_FilePath;
                        }
                        break;
                }

                if (string.IsNullOrEmpty(themePath) == true)
                {
                    return;
                }

                // The template is copied to a temp path and the copy is opened, so the chosen
                // template file is not the one being edited. An IOException during the copy ends
                // the call without opening anything, and by then the launcher has already been
                // closed unless the app is loading.
                string arrangeTemplatePath = HslBasePath.HslMakePathTemp("~X", 0, Path.GetExtension(themePath));
                try
                {
                    File.Copy(themePath, arrangeTemplatePath);
                }
                catch (IOException)
                {
                    return;
                }
                themePath = arrangeTemplatePath;

                if (string.IsNullOrEmpty(themePath) == true)
                {
                    return;
                }

                // The frame is shown before opening only when the app is not loading.
                if (!HslApp.ControlEngine.FrameSite.CurrentFrame.Launcher.IsAppLoading)
                {
                    if (frame != null)
                        frame.ShowFrame(true);
                }

                HslFileManager.Instance.OpenDocument(themePath, true, false, false, true);
            }

            // When the app is loading, the launcher is closed here, after the document has been
            // requested.
            if (HslApp.ControlEngine.FrameSite.CurrentFrame.Launcher.IsAppLoading)
            {
                if (currFrameWindow.Launcher != null)
                    currFrameWindow.Launcher.Close();
            }
        }

        #endregion Execute


        #region OfflineView


        /// <summary>
        /// True when the proxy finds an existing session by its drive URL; a new proxy is created
        /// on every call.
        /// </summary>
        private bool CheckLogIn()
        {
            NetfficeUtilProxy netfficeUtilProxy = new NetfficeUtilProxy();
            if (netfficeUtilProxy.FindSessionByNetfficeDriveUrl())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Rebuilds the prompt from localised strings: a bold first paragraph with one substring
        /// recoloured, and a second paragraph whose link substring becomes a bold blue hyperlink
        /// that starts sign-in. A substring that is not found leaves its text unchanged. The bullet
        /// box gets one large blue bullet.
        /// </summary>
        private void InitRichEditText()
        {
            if(this.richEdit != null)
            {

                richEdit.Document.Blocks.Clear();

                richEdit.FontSize = 14;

                SolidColorBrush foreGroundColor = new SolidColorBrush(System.Windows.Media.Color.FromRgb(51, 51, 51));
                SolidColorBrush foreGound2Color = new SolidColorBrush(System.Windows.Media.Color.FromRgb(76, 115, 213));

                Paragraph paragraph = new Paragraph();
                paragraph.FontWeight = FontWeights.Bold;

                Run run = new Run();

                run = InitRun(run, "IDS_InduceLogInDramezaSpace1", foreGroundColor);
                paragraph.Inlines.Add(run);
                FindTextChangeColorBlue(run, "IDS_InduceLogInDramezaSpaceColor1");

                richEdit.Document.Blocks.Add(paragraph);

                paragraph = new Paragraph();
                paragraph.LineHeight = 4;

                run = InitRun(run, "IDS_InduceLogInDramezaSpace2", foreGroundColor);
                paragraph.Inlines.Add(run);

                string findLink = this.Engine.StringManager.GetString("IDS_InduceLogInDramezaSpaceColor2");

                TextRange richTextRange = new TextRange(run.ContentStart, run.ContentEnd);

                // The search ignores case; because the run holds only this one string, the
                // character index can be used directly as an offset from the run's start.
                int indexLink = richTextRange.Text.IndexOf(findLink, StringComparison.OrdinalIgnoreCase);
                if (0 <= indexLink)
                {
                    TextPointer textPointStart = richTextRange.Start.GetPositionAtOffset(indexLink);
                    TextPointer textPointEnd = richTextRange.Start.GetPositionAtOffset(indexLink + findLink.Length);

                    TextRange textRange = new TextRange(textPointStart, textPointEnd);
                    // The found text is removed and then inserted again at the same position as a
                    // styled run inside a hyperlink, so the visible wording stays the same.
                    textRange.Text = string.Empty;

                    run = new Run(findLink, textPointStart);
                    run.Foreground = foreGound2Color;
                    run.FontWeight = FontWeights.Bold;

                    Hyperlink link = new Hyperlink(run, textPointStart);
                    link.Foreground = foreGound2Color;
                    link.IsEnabled = true;
                    link.Click += HyperLink_Click;
                }

                richEdit.Document.Blocks.Add(paragraph);
            }

            if(this.dotrichEdit != null)
            {
                this.dotrichEdit.Document.Blocks.Clear();
                this.dotrichEdit.FontSize = 24;

                Paragraph dotParagraph = new Paragraph();
                dotParagraph.FontWeight = FontWeights.Bold;

                Run dotRun = new Run();
                dotRun = new Run("•") { Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(76, 115, 213)) };

                dotParagraph.Inlines.Add(dotRun);
                this.dotrichEdit.Document.Blocks.Add(dotParagraph);
            }
        }

        /// <summary>
        /// Uses the same search-and-replace as the link step, but the found substring becomes a
        /// plain blue run with no link.
        /// </summary>
        private void FindTextChangeColorBlue(Run run, string key)
        {
            string findText = this.Engine.StringManager.GetString(key);

            TextRange richTextRange = new TextRange(run.ContentStart, run.ContentEnd);

            int indexLink = richTextRange.Text.IndexOf(findText, StringComparison.OrdinalIgnoreCase);

            if (0 <= indexLink)
            {

                TextPointer textPointStart = richTextRange.Start.GetPositionAtOffset(indexLink);
                TextPointer textPointEnd = richTextRange.Start.GetPositionAtOffset(indexLink + findText.Length);

                TextRange textRange = new TextRange(textPointStart, textPointEnd);
                textRange.Text = string.Empty;

                run = new Run(findText, textPointStart);
                run.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(76, 115, 213));

            }
        }

        /// <summary>
        /// Makes a new run from a localised string key; the run passed in is not used.
        /// </summary>
        private Run InitRun(Run run, string key, SolidColorBrush foreGroundColor)
        {
            return new Run(this.Engine.StringManager.GetString(key))
            {
                Foreground = foreGroundColor
            };
        }

        #endregion


        /// <summary>
        /// The link and the sign-in button both call Login; its result is not used here.
        /// </summary>
        private void HyperLink_Click(object sender, RoutedEventArgs e)
        {
            Login();
        }


        /// <summary>
        /// Returns false when the proxy is not usable, its protocol module fails to start, or the
        /// login dialog is not usable. With no existing session it shows the login dialog modally
        /// and counts success only when ShowDialog returned true. On success it downloads configs
        /// if the proxy reports the archive for this version name, then hides the prompt. If a
        /// session already exists, it shows nothing and returns false.
        /// </summary>
        private bool Login()
        {
            NetfficeUtilProxy netfficeProxy = new NetfficeUtilProxy();

            if (!netfficeProxy.IsUsable())
                return false;

            if (!netfficeProxy.InitProtocolModule())
                return false;

            if (netfficeProxy.FindSessionByNetfficeDriveUrl() == false)
            {
                // 로그인 창을 띄운다.
                if (!NetfficeLoginWebViewDlg.IsUsable())
                    return false;

                NetfficeLoginWebViewDlg loginWebViewDlg = new NetfficeLoginWebViewDlg(this.Engine);

                bool? dialogResult = loginWebViewDlg.ShowDialog();
                bool loginSuccess = dialogResult.GetValueOrDefault() && dialogResult.HasValue;

                if (loginSuccess && netfficeProxy.IsConfigExist("TalretecSpaceConfig", $"Windows/{HslApp.ControlEngine.PathManager.VersionName}/Configs.zip"))
                    HncSpaceConfigUtil.DownloadConfigs(HslApp.ControlEngine);

                SetLogInVisibility(!loginSuccess);

                return loginSuccess;
            }


            return false;
        }

        /// <summary>
        /// Shows or hides the prompt's container and its separator together; each is looked up by
        /// ID on every call and skipped if missing.
        /// </summary>
        private void SetLogInVisibility(bool isVisible)
        {
            Linear dramezaSpaceLinear = this.Find("IDC_DramezaSpaceLinear", true) as Linear;
            if (dramezaSpaceLinear != null)
            {
                dramezaSpaceLinear.Visibility = isVisible ? AttrType.Visibility.Show : AttrType.Visibility.Hide;
            }

            Separator separator = this.Find("IDC_DramezaSpaceSeparator", true) as Separator;
            if(separator != null)
            {
                separator.Visibility = isVisible ? AttrType.Visibility.Show : AttrType.Visibility.Hide;
            }
        }

        private void LogInButton_Commanding(object sender, EventArgs e)
        {
            Login();
        }
    }
}
