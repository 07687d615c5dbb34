// Stand-in for the native engine module's HslAppProxy.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public class HslAppProxy
    {
        private static HslAppProxy instance;
        public static HslAppProxy GetInstance() { return instance ?? (instance = new HslAppProxy()); }
        public void ClearMemory() { }
        public bool CloseDocument(HslFrameProxy frameProxy, int checkDirty, int option) { return true; }
        public object ConvertNetfficeProtocolToUrl(string filePath, out string convertedPath) { convertedPath = default(string); return default(object); }
        public void CreateInstance(IOfficeFrameworkSiteCli frameworkSite, object shapeEngineResSite, object uIEngineResSite, object editorResSite, object tableResSite, object chartResSite, object diagramEngineResSite) { FrameworkSite = frameworkSite; }
        // The app's framework, through which the engine asks for the app's context menus.
        internal IOfficeFrameworkSiteCli FrameworkSite { get; private set; }
        private readonly List<HslFrameProxy> frames = new List<HslFrameProxy>();
        public HslFrameProxy ActiveFrame { get; private set; }
        public HslFrameProxy CreateNewFrame() { HslFrameProxy frame = new HslFrameProxy(); frames.Add(frame); return frame; }
        public void DestroyFrame(HslFrameProxy frameProxy) { frames.Remove(frameProxy); if (ActiveFrame == frameProxy) ActiveFrame = null; }
        public void ExitInstance() { IsInitialized = false; frames.Clear(); }
        public int FindDocumentOpened(string filePath) { return frames.FindIndex(frame => frame.DocumentPath != null && string.Equals(frame.DocumentPath, filePath, StringComparison.OrdinalIgnoreCase)); }
        public IntPtr GetThemeThumbnail(String filePath) { return default(IntPtr); }
        public String GetUserDesignFolderPath() { return default(String); }
        public bool IsInitialized { get; private set; }
        public bool InitInstance()
        {
            IsInitialized = true;
            HncAction.EngineActions[ActionNewDocument] = set => NewDocument(true);
            HncAction.EngineActions[ActionOpenDocument] = OpenDocument;
            HncAction.EngineActions[ActionCloseDocument] = set => CloseDocument(ActiveFrame);
            HncAction.EngineActions[ActionSaveDocument] = set => SaveDocument(set, false);
            HncAction.EngineActions[ActionSaveAsDocument] = set => SaveDocument(set, true);
            HncAction.EngineActions[ActionExitApp] = ExitApp;
            HncAction.EngineActions[ActionRunShow] = set => RunShow(ActiveFrame);
            HncAction.EngineActions[ActionCurrentShow] = set => RunShow(ActiveFrame);
            HncAction.EngineDefaults[ActionUserConfig] = GetGlobalSettings;
            HncAction.EngineActions[ActionUserConfig] = SetGlobalSettings;
            return true;
        }

        // The engine's own file actions, by the ids of the app's action table, and the open set's items as the app fills them.
        private const int ActionNewDocument = 0xd200, ActionOpenDocument = 0xd201, ActionCloseDocument = 0xd203, ActionSaveDocument = 0xd206, ActionSaveAsDocument = 0xd207, ActionExitApp = 0xd21f, ActionRunShow = 0xd0c3, ActionCurrentShow = 0xd0c5;
        private const int ItemOpenPaths = 28672, ItemOpenReadOnly = 28673, ItemOpenSlideShow = 28676;

        // Opens each of the set's files and shows its frame; with the show flag the slide show then starts through the frame's
        // own show path, once the frame has settled. True when every file opened.
        private bool OpenDocument(HncParameterSet set)
        {
            HncParameterArray paths = set == null ? null : set.GetItemArray(ItemOpenPaths);
            if (paths == null || paths.GetCount() == 0)
                return false;
            bool isOpened = true;
            for (int i = 0; i < paths.GetCount(); i++)
            {
                HslFrameProxy frame = OpenInFrame(paths.GetString(i), false, set.GetUInt(ItemOpenReadOnly) == 1);
                if (frame == null)
                {
                    isOpened = false;
                    continue;
                }
                if (set.GetUInt(ItemOpenSlideShow) == 1)
                    RunShow(frame);
            }
            return isOpened;
        }

        // The show of the frame's document runs in the frame's own show window over the primary screen, made by its site
        // once the frame has settled. False when there is no frame site to show it.
        private static bool RunShow(HslFrameProxy frame)
        {
            if (frame == null || frame.FrameSite == null)
                return false;
            System.Drawing.Rectangle screen = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
            System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() => frame.FrameSite.CreateWebShowFrame(0, screen.Left, screen.Top, screen.Right, screen.Bottom)), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
            return true;
        }

        // The file opens in the frame the app site gives (its current frame while that holds no document, else a new one).
        // Under automation no frame is shown; otherwise a frame made for the file is, and so is one whose window hasn't been
        // shown yet (recovery runs once the start frame is up). A frame made for a file that can't be opened is closed again
        // (a frame the caller had is left to the caller).
        private HslFrameProxy OpenInFrame(string filePath, bool isRecover, bool isReadOnly)
        {
            if (Site == null)
                return null;
            int frameCount = frames.Count;
            HslFrameProxy frame = Site.CreateFrame(!IsAutomated, false);
            if (frame == null)
                return null;
            bool isCreated = frames.Count > frameCount;
            if (frame.OpenDocument(filePath, null, isRecover, isReadOnly, false) != 0)
            {
                if (isCreated && frame.FrameSite != null)
                    frame.FrameSite.CloseForceFrame();
                return null;
            }
            if (!IsAutomated && (isCreated || (!isRecover && frame.WindowHandle == IntPtr.Zero)) && frame.FrameSite != null)
                frame.FrameSite.ShowFrame(true);
            return frame;
        }

        // Writes the active frame's document to the path the app's save step left in the set; true when it was written.
        private bool SaveDocument(HncParameterSet set, bool isSaveAs)
        {
            string filePath = set == null ? null : set.GetString(Hnc.ParameterTagConstant.CONST_SN_FILEPATH);
            HslFrameProxy frame = ActiveFrame;
            if (frame == null || !frame.PreSaveDocument(filePath) || frame.SaveDocument(filePath, isSaveAs, false) != 0)
                return false;
            frame.PostSaveDocument(filePath);
            return true;
        }

        // Closes the frame's document as its window's close does (the dirty check, then the frame closes through its site,
        // which destroys it here); true when the frame has gone.
        private bool CloseDocument(HslFrameProxy frame)
        {
            if (frame == null || frame.FrameSite == null || !CloseDocument(frame, 0, 0))
                return false;
            frame.FrameSite.CloseForceFrame();
            return !frames.Contains(frame);
        }

        // Exit closes every frame through its site as the user would; true when all of them closed.
        private bool ExitApp(HncParameterSet set)
        {
            foreach (HslFrameProxy frame in frames.ToArray())
                if (frame.FrameSite != null)
                    frame.FrameSite.CloseForceFrame();
            return frames.Count == 0;
        }
        // The options action, its global-settings set and the set's groups by the app's item ids (edit, file, information
        // with its signature list, font, etc), each group item with its set id.
        private const int ActionUserConfig = 0xd07f, GlobalSettingSet = 0x4007, ItemInformation = 46, ItemSignatures = 8;
        private static readonly Dictionary<int, int> settingGroups = new Dictionary<int, int> { { 34, 2 }, { 40, 4 }, { ItemInformation, 6 }, { 42, 5 }, { 38, 3 } };
        private readonly HncParameterSet globalSettings = CreateGlobalSettings();

        // Until the options are first set, every group is empty (its items read as empty or 0) and the information group
        // lists no signature.
        private static HncParameterSet CreateGlobalSettings()
        {
            HncParameterSet settings = new HncParameterSet(GlobalSettingSet);
            foreach (KeyValuePair<int, int> group in settingGroups)
                settings.SetItemSet(group.Key, new HncParameterSet(group.Value));
            settings.GetItemSet(ItemInformation).SetItemArray(ItemSignatures, new HncParameterArray(0));
            return settings;
        }

        // Answers the global settings with a copy of each group the engine holds.
        private bool GetGlobalSettings(HncParameterSet set)
        {
            foreach (int group in settingGroups.Keys)
            {
                HncParameterSet copy = new HncParameterSet();
                globalSettings.GetItemSet(group).Clone(copy);
                set.SetItemSet(group, copy);
            }
            return true;
        }

        // Keeps each group the executed set carries, to answer the next opening of the options with.
        private bool SetGlobalSettings(HncParameterSet set)
        {
            if (set == null)
                return false;
            foreach (int group in settingGroups.Keys)
                if (set.GetItemSet(group) != null)
                    globalSettings.SetItemSet(group, set.GetItemSet(group));
            return true;
        }
        public int InitSaveFilterIndex() { return default(int); }
        public bool IsNetfficeProtocol(string filePath) { return default(bool); }
        public void LoadOptionProperty() { }
        // The app site makes the frame of the new document.
        public bool NewDocument(bool isShowFrame) { return Site != null && Site.CreateFrame(isShowFrame, true) != null; }
        public bool PostInitInstance() { return IsInitialized; }
        public bool PreTranslateMessage(System.Windows.Interop.MSG msg) { return false; }
        // Nothing prints here (there is no renderer): a document that exists and can be read is taken.
        public bool PrintFile(string filePath, string printerName, int option, int count, int colorType) { return HslFrameProxy.IsReadable(filePath); }
        // Opens the auto-save files left by a run whose documents never closed; true when any was recovered.
        public bool RecoverAutoSave()
        {
            if (!System.IO.Directory.Exists(HslFrameProxy.AutoSaveFolder))
                return false;
            bool isRecovered = false;
            foreach (string filePath in System.IO.Directory.GetFiles(HslFrameProxy.AutoSaveFolder, "*.hsa"))
                if (FindDocumentOpened(filePath) < 0 && OpenInFrame(filePath, true, false) != null)
                    isRecovered = true;
            return isRecovered;
        }
        public void RegisterClassObjects() { }
        public void RegisterDRMModule() { }
        public void RegisterDocObject() { }
        public void RegisterServer(bool arg0, bool arg1) { }
        public void SaveOptionProperty() { }
        public void SetActiveFrame(HslFrameProxy frameProxy) { ActiveFrame = frameProxy; }
        public void SetAppPropertySite(object appPropertySite) { AppPropertySite = appPropertySite; }
        public object AppPropertySite { get; private set; }
        public void SetAutomated(bool isAutomated) { IsAutomated = isAutomated; }
        private bool IsAutomated { get; set; }
        public void SetEmbedded(bool arg0) { }
        public void SetSite(IHslAppSiteCli site) { Site = site; }
        public IHslAppSiteCli Site { get; private set; }
        public bool IsSavePasswordOption() { return default(bool); }
    }
}
