// Stand-in for the native engine module's HslFrameProxy.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public class HslFrameProxy
    {
        public void ChangedCulture() { }
        public void ChangedTheme() { }
        public bool CheckWebURL(string url) { return default(bool); }
        public void ClearFindAllData() { }
        public void CloseDocument() { }
        public int ConvertAttToDir(int transitionID, int attributeID) { return default(int); }
        public int ConvertDirToAtt(int transitionID, int dir) { return default(int); }
        public void CreateBackupFile() { }
        public void CreateFontList() { }
        public HslShowControlManagerProxy CreateNativeShowControlManager() { return default(HslShowControlManagerProxy); }
        public void DestroyShowControlManager() { }
        // A document that closes normally leaves no auto-save file behind.
        public void Dispose() { if (AutoSavePath != null) System.IO.File.Delete(AutoSavePath); }
        // The engine runs the show in its own child window under hParent; the stand-in's child window is blank.
        public IntPtr ExecuteRunShow(int showMode, IntPtr hParent, int nTitleBarSize) { return CreateWindowEx(0, "STATIC", null, WS_CHILD | WS_VISIBLE, 0, 0, 0, 0, hParent, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero); }
        private const int WS_CHILD = 0x40000000, WS_VISIBLE = 0x10000000;
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CreateWindowEx(int exStyle, string className, string windowName, int style, int x, int y, int width, int height, IntPtr parent, IntPtr menu, IntPtr instance, IntPtr param);
        public IntPtr GetActiveShowView() { return default(IntPtr); }
        public int GetAttributeCount(int transitionID) { return default(int); }
        public int GetAttributeID(int transitionID, int index) { return default(int); }
        public int GetAttributeType(int transitionID) { return default(int); }
        public CommCtrlProxy GetCommCtrl() { return default(CommCtrlProxy); }
        public CommCtrlProxy GetCommCtrl(System.IntPtr hwndParent) { return default(CommCtrlProxy); }
        public int GetCustomShowsCount() { return default(int); }
        public int GetCustomShowsFirstIndex(int customShowindex) { return default(int); }
        public string GetCustomShowsName(int index) { return default(string); }
        public string DocumentPath { get; private set; }
        public string GetDocumentPath() { return DocumentPath; }
        // The file's name; a new document has the name the engine numbers it by.
        public string GetDocumentTitle() { return DocumentPath != null ? System.IO.Path.GetFileName(DocumentPath) : newDocumentTitle; }
        private string newDocumentTitle;
        private static int newDocumentCount;
        public IntPtr GetFontListInfo() { return IntPtr.Zero; }
        public string GetHptPathName() { return default(string); }
        public int GetLayoutIndexAtWorkingPage(int masterIndex) { return default(int); }
        public string GetLayoutNameAtWorkingPage() { return default(string); }
        // The marker of the frame's document, once it has one.
        private HslMarker marker;
        public HslAppModule.HslMarker GetMarker() { return isAttachDocument ? (marker ?? (marker = new HslMarker(this))) : null; }
        public bool GetNormalViewProperty(HncParameterSet set) { return default(bool); }
        public string GetOLEClientAppName() { return default(string); }
        public int GetObjectTypeAtFirst() { return default(int); }
        public int GetPageShapeCount() { return default(int); }
        public bool GetPageShapeIdAt(int index, ref int shapeID) { return default(bool); }
        public bool GetPageShapeIndexById(int shapeID, ref int comboIndex) { return default(bool); }
        public bool GetPageShapeNameAt(int index, ref string shapeName) { return default(bool); }
        public string GetRehearsalTime() { return default(string); }
        public string GetRehearsalTotalTime() { return default(string); }
        public int GetSelectAnimationAddOnCount() { return default(int); }
        public int GetSelectPageCount() { return default(int); }
        public int GetSelectShapeAnimationDelay() { return default(int); }
        public int GetSelectShapeAnimationDuration() { return default(int); }
        public int GetSelectShapeAnimationProperty(HncParameterSet set) { return default(int); }
        public int GetSelectShapeAnimationStartBy() { return default(int); }
        public int GetSelectShapeCount() { return default(int); }
        public HncParameterArray GetSelectShapeIDs() { return default(HncParameterArray); }
        public string GetServerFileId() { return default(string); }
        public int GetShortCutMode() { return default(int); }
        public HslShowMarker GetShowMarker() { return default(HslShowMarker); }
        public int GetSlideLayoutCount(int index) { return default(int); }
        public string[] GetSlideLayoutNames(int index) { return default(string[]); }
        public int GetSlideMasterCount() { return default(int); }
        public string GetSlideMasterName() { return default(string); }
        public string[] GetSlideMasterNames() { return default(string[]); }
        public void GetSlideNoteSize(ref float width, ref float height) { }
        public string GetSlideNoteText(int pageIndex) { return default(string); }
        public int GetSlidePageCount() { return default(int); }
        public string GetSlidePageGUID(int pageIndex) { return default(string); }
        public int GetSlidePageIndex() { return WorkingPageIndex; }
        internal int WorkingPageIndex { get; set; }
        public int GetSlidePageIndex(string pageGUID) { return default(int); }
        public string GetSlidePageTitle(int pageIndex, bool isForceUseTitle) { return default(string); }
        public void GetSlideSize(ref float width, ref float height) { }
        public HslSoundList GetSoundList() { return default(HslSoundList); }
        public HslTextFontHelper GetTextFontHelper() { return default(HslTextFontHelper); }
        public int GetTransitionDelayedTime() { return default(int); }
        public int GetTransitionDirection() { return default(int); }
        public int GetTransitionDuration() { return default(int); }
        public int GetTransitionID() { return default(int); }
        public bool GetTransitionIsDelayed() { return default(bool); }
        public bool GetTransitionIsMouseClick() { return default(bool); }
        public bool GetTransitionIsSoundRepeat() { return default(bool); }
        public int GetTransitionSoundIndex() { return default(int); }
        // The frame's translate manager (one per frame).
        private readonly HslTranslateManager translateManager = new HslTranslateManager();
        public HslTranslateManager GetTranslateManager() { return translateManager; }
        // The frame's UI helper (one per frame).
        private readonly HslUIHelper uiHelper = new HslUIHelper();
        public HslUIHelper GetUIHelper() { return uiHelper; }
        // The frame's UI image manager (one per frame).
        private readonly HslUIImageManager uiImageManager = new HslUIImageManager();
        public HslUIImageManager GetUIImageManager() { return uiImageManager; }
        public int GetWorkPageSlideType() { return default(int); }
        // The frame's own workspace manager (the app site attaches to it when the frame loads).
        private readonly HslWorkspaceManager workspaceManager = new HslWorkspaceManager();
        public HslWorkspaceManager GetWorkspaceManager() { return workspaceManager; }
        public void InitDocTemplate() { }
        // As the engine does: the frame site builds, attaches and shows the normal layout.
        public void InitFrameLayout(bool isRegisterFilePath)
        {
            if (FrameSite == null) return;
            FrameSite.InitLayout(DocumentView.viewNormal, true);
            FrameSite.SetActiveLayout(DocumentView.viewNormal, IsRTLView());
        }
        public bool InitializeVFSPath() { return default(bool); }
        public bool IsAnimationSpeedSupport() { return default(bool); }
        public bool IsAttachDocument() { return isAttachDocument; }
        private bool isAttachDocument;
        public bool IsAvailableInsertObject() { return default(bool); }
        public bool IsClosePathAnimationAddOn() { return default(bool); }
        public bool IsCommunicating() { return default(bool); }
        public bool IsEncrypt() { return default(bool); }
        public bool IsFileTypeModified() { return default(bool); }
        public bool IsFocusCommentView() { return default(bool); }
        public bool IsInk() { return default(bool); }
        public bool IsMail(string url) { return default(bool); }
        public bool IsModifiedDocument() { return default(bool); }
        public bool IsOLEServerMode() { return default(bool); }
        public bool IsRTLView() { return default(bool); }
        public bool IsReadOnlyFile() { return isReadOnly; }
        private bool isReadOnly;
        public bool IsReheasalPause() { return default(bool); }
        public bool IsSavePassword() { return default(bool); }
        public bool IsSaveTempFolder() { return default(bool); }
        public bool IsSlideHide(int pageIndex) { return default(bool); }
        // The trial runs TrialDays from the first run, whose date is kept in FirstRunPath; a date that
        // can't be read counts as over.
        public const int TrialDays = 30;
        private static readonly string FirstRunPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "HslAppModule", "FirstRun.txt");
        public bool IsTrialDaysOver()
        {
            if (!System.IO.File.Exists(FirstRunPath))
            {
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(FirstRunPath));
                System.IO.File.WriteAllText(FirstRunPath, DateTime.UtcNow.ToString("o"));
            }
            DateTime firstRun;
            if (!DateTime.TryParse(System.IO.File.ReadAllText(FirstRunPath), null, System.Globalization.DateTimeStyles.RoundtripKind, out firstRun) || firstRun > DateTime.UtcNow)
            {
                return true;
            }
            return (DateTime.UtcNow - firstRun).TotalDays > TrialDays;
        }
        // The reading view's way back: the stand-in keeps that it was registered.
        public bool IsReadingViewRecoveryActionSet { get; private set; }
        public bool SetReadingViewRecoveryAction() { IsReadingViewRecoveryActionSet = true; return true; }
        public bool IsValidActivePrinter() { return default(bool); }
        public bool IsValidSaveFile() { return default(bool); }
        public void NewDocument() { DocumentPath = null; isAttachDocument = true; isReadOnly = false; newDocumentTitle = "Untitled" + System.Threading.Interlocked.Increment(ref newDocumentCount); }
        // A new document in the engine's default theme: the stand-in has no themes, so it is the new document NewDocument makes.
        public void NewDocumentDramezaTheme() { NewDocument(); }
        public void OnAnimationWorkspaceVisibleChanged() { }
        public void OnMenuTabChanged() { }
        // The document is taken when the file exists and can be read (0), else the open fails (-1); a recovered
        // auto-save file stays the document's auto-save file. It is read-only when so opened or when its file is.
        public int OpenDocument(string filePath, string password, bool isRecover, bool isReadOnly, bool isShowOnly) { if (!IsReadable(filePath)) return -1; DocumentPath = System.IO.Path.GetFullPath(filePath); isAttachDocument = true; if (isRecover) AutoSavePath = DocumentPath; this.isReadOnly = isReadOnly || (System.IO.File.GetAttributes(DocumentPath) & System.IO.FileAttributes.ReadOnly) != 0; return 0; }
        public static bool IsReadable(string filePath)
        {
            if (!System.IO.File.Exists(filePath)) return false;
            try { using (System.IO.File.OpenRead(filePath)) { } return true; }
            catch (Exception e) when (e is System.IO.IOException || e is UnauthorizedAccessException) { return false; }
        }
        public void PostSaveDocument(string filePath) { }
        // A save goes ahead when the target's folder exists.
        public bool PreSaveDocument(string filePath) { return !string.IsNullOrEmpty(filePath) && System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(filePath))); }
        public bool ProcessOleCmdMsg(int actionID) { return default(bool); }
        public void RegisterStartPluginActionModule() { }
        public void RegisterStartPluginWorkspaceModule() { }
        public void ResultHImm() { }
        // Auto-save keeps a copy of the document (an empty file for a new one) in AutoSaveFolder until the document closes.
        public static readonly string AutoSaveFolder = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "HslAppModule", "AutoSave");
        private string AutoSavePath { get; set; }
        internal bool IsAutoSaveDocument { get { return DocumentPath != null && string.Equals(DocumentPath, AutoSavePath, StringComparison.OrdinalIgnoreCase); } }
        public void SaveAutoSaveDocument()
        {
            if (AutoSavePath == null)
                AutoSavePath = System.IO.Path.Combine(AutoSaveFolder, Guid.NewGuid().ToString("N") + ".hsa");
            System.IO.Directory.CreateDirectory(AutoSaveFolder);
            if (DocumentPath == null)
                System.IO.File.WriteAllBytes(AutoSavePath, new byte[0]);
            else if (IsReadable(DocumentPath) && !string.Equals(DocumentPath, AutoSavePath, StringComparison.OrdinalIgnoreCase))
                System.IO.File.Copy(DocumentPath, AutoSavePath, true);
        }
        public void SaveAutoSaveDocument_DramezaSpace() { }
        // The document is written to filePath (a copy of its file, or an empty file for a new one) and is then that file (0);
        // a file that can't be written fails (-1).
        public int SaveDocument(string filePath, bool isSaveAs, bool isResetPassword)
        {
            try
            {
                if (DocumentPath == null || !IsReadable(DocumentPath)) System.IO.File.WriteAllBytes(filePath, new byte[0]);
                else if (!string.Equals(System.IO.Path.GetFullPath(DocumentPath), System.IO.Path.GetFullPath(filePath), StringComparison.OrdinalIgnoreCase)) System.IO.File.Copy(DocumentPath, filePath, true);
            }
            catch (Exception e) when (e is System.IO.IOException || e is UnauthorizedAccessException) { return -1; }
            DocumentPath = System.IO.Path.GetFullPath(filePath);
            isReadOnly = false;
            return 0;
        }
        // The engine starts the frame's auto-save with its default options: after 30 idle seconds, and every 10 minutes.
        public void SetAutoSave(IHslAutoSaveCli autoSave) { if (autoSave != null) autoSave.Init(true, 30, true, 10); }
        public void SetFocusMainView() { }
        public void SetFrameSite(IHslFrameSiteCli frameSite, IFrameAutomationSiteCli automationSite) { FrameSite = frameSite; AutomationSite = automationSite; }
        public IHslFrameSiteCli FrameSite { get; private set; }
        public IFrameAutomationSiteCli AutomationSite { get; private set; }
        public void SetLoaded(bool arg0) { }
        public bool SetNormalViewProperty(HncParameterSet set) { return default(bool); }
        // Zero until the frame's window has been shown.
        public void SetWindowHandle(object handle) { WindowHandle = handle is IntPtr ? (IntPtr)handle : IntPtr.Zero; }
        internal IntPtr WindowHandle { get; private set; }
        public bool StopPreviewShow() { return default(bool); }
        public void UpdateChangedPosition() { }
        public void UpdateChangedSize() { }
        public void UpdatePresenterLayout() { }
        public HslAppModule.HslPresenterProxy CreateNativePresentator() { return default(HslAppModule.HslPresenterProxy); }
        public HslAppModule.HslShowPreviewProxy CreateNativeShowPreview(bool isRTL) { return default(HslAppModule.HslShowPreviewProxy); }
        public void DestroyPresentator() { }
        public void DestroyShowPreview() { }
        public int GetActiveViewStyle() { return 0; }
        public IntPtr GetFrameSite() { return default(IntPtr); }
        public bool IsUseRuler() { return default(bool); }
        public bool IsEBookCreate() { return false; }
        public int GetShowCursorType() { return 0; }
        public int GetShowPenType() { return 0; }
        private readonly HslRehearsalManager rehearsalManager = new HslRehearsalManager();
        public HslRehearsalManager GetRehearsalManager() { return rehearsalManager; }
    }
}
