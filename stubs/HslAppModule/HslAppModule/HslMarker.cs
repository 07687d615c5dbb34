// Stand-in for the native engine module's HslMarker.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    // The marker of a frame's document (one per frame): it answers from what its frame proxy holds.
    public class HslMarker
    {
        private readonly HslFrameProxy frame;
        internal HslMarker(HslFrameProxy frame) { this.frame = frame; }
        public void BeginRecord() { }
        public void ChangeSelectPage(int lastWorkingPageIndex) { frame.WorkingPageIndex = lastWorkingPageIndex; }
        public void EndRecord() { }
        public string GetDocumentFilePath() { return frame.DocumentPath; }
        // The last write time of the document's file, in the form the app's recent list keeps; none for a new document.
        public string GetModifiedTime() { return System.IO.File.Exists(frame.DocumentPath) ? System.IO.File.GetLastWriteTime(frame.DocumentPath).ToString("yyyyMMddHHmmss") : null; }
        public string GetTextString(bool arg0) { return default(string); }
        public HslThemeManagerProxy GetThemeManager() { return default(HslThemeManagerProxy); }
        public bool IsTextEditing() { return default(bool); }
        public HslAppModule.HslAxObjectManagerProxy GetAxObjectManager() { return default(HslAppModule.HslAxObjectManagerProxy); }
        public float GetPageSizeRatio() { return default(float); }
        public int GetPageCount(int slideType) { return 0; }
        public int GetWorkingPageIndex() { return frame.WorkingPageIndex; }

        public bool IsSelectionText() { return default(bool); }
        public bool GetSelectedContentsProperties(HncParameterSet p0) { return default(bool); }
        public string GetCurrentFontFaceName() { return default(string); }
        public bool IsContainedShape(object p0, bool p1) { return default(bool); }
        public int SelectTextByParaIndex(object p0, object p1, int p2, int p3, object p4, object p5) { return default(int); }
        public int EditText() { return -1; }
        public void SelectAllText() {  }
        // The stand-in engine holds no document content: no image, size, embedded font or shape to select.
        public System.IntPtr GetOriginImage() { return System.IntPtr.Zero; }
        public bool GetSlideSize(HncParameterSetModule.HncParameterSet set) { return false; }
        // A document recovered from an auto-save file is that temporary file until it is saved elsewhere.
        public string GetTempFilePath() { return IsTempFile() ? frame.DocumentPath : null; }
        public bool IsEmbeddedFontSave() { return false; }
        public bool IsReadOnlyFile() { return frame.IsReadOnlyFile(); }
        public bool IsTempFile() { return frame.IsAutoSaveDocument; }
        public bool SelectShape(int shapeId, bool isAdd) { return false; }
        public bool IsDocumentFileLocked { get; private set; }
        public void LockDocumentFile() { IsDocumentFileLocked = true; }
        public void UnlockDocumentFile(bool isRelock = true) { IsDocumentFileLocked = false; }
        public bool IsRecordPaused { get; private set; }
        public void PauseRecord(bool pause) { IsRecordPaused = pause; }
        public bool IsSelectStateEditor { get; private set; }
        public void SetSelectStateEditor() { IsSelectStateEditor = true; }
        public void UnselectAll(bool isUpdate) { IsSelectStateEditor = false; }
    }
}
