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
        public void CreateInstance(IOfficeFrameworkSiteCli frameworkSite, object shapeEngineResSite, object uIEngineResSite, object editorResSite, object tableResSite, object chartResSite, object diagramEngineResSite) { }
        private readonly List<HslFrameProxy> frames = new List<HslFrameProxy>();
        public HslFrameProxy ActiveFrame { get; private set; }
        public HslFrameProxy CreateNewFrame() { HslFrameProxy frame = new HslFrameProxy(); frames.Add(frame); return frame; }
        public void DestroyFrame(HslFrameProxy frameProxy) { frames.Remove(frameProxy); if (ActiveFrame == frameProxy) ActiveFrame = null; }
        public void ExitInstance() { IsInitialized = false; frames.Clear(); }
        public int FindDocumentOpened(string filePath) { return frames.FindIndex(frame => frame.DocumentPath != null && string.Equals(frame.DocumentPath, filePath, StringComparison.OrdinalIgnoreCase)); }
        public IntPtr GetThemeThumbnail(String filePath) { return default(IntPtr); }
        public String GetUserDesignFolderPath() { return default(String); }
        public bool IsInitialized { get; private set; }
        public bool InitInstance() { IsInitialized = true; return true; }
        public int InitSaveFilterIndex() { return default(int); }
        public bool IsNetfficeProtocol(string filePath) { return default(bool); }
        public void LoadOptionProperty() { }
        // The app site makes the frame of the new document.
        public bool NewDocument(bool isShowFrame) { return Site != null && Site.CreateFrame(isShowFrame, true) != null; }
        public bool PostInitInstance() { return IsInitialized; }
        public bool PreTranslateMessage(System.Windows.Interop.MSG msg) { return false; }
        public bool PrintFile(string filePath, string printerName, int option, int count, int colorType) { return default(bool); }
        public bool RecoverAutoSave() { return default(bool); }
        public void RegisterClassObjects() { }
        public void RegisterDRMModule() { }
        public void RegisterDocObject() { }
        public void RegisterServer(bool arg0, bool arg1) { }
        public void SaveOptionProperty() { }
        public void SetActiveFrame(HslFrameProxy frameProxy) { ActiveFrame = frameProxy; }
        public void SetAppPropertySite(object appPropertySite) { AppPropertySite = appPropertySite; }
        public object AppPropertySite { get; private set; }
        public void SetAutomated(bool arg0) { }
        public void SetEmbedded(bool arg0) { }
        public void SetSite(IHslAppSiteCli site) { Site = site; }
        public IHslAppSiteCli Site { get; private set; }
        public bool IsSavePasswordOption() { return default(bool); }
    }
}
