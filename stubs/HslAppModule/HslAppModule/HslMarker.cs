// Stand-in for the native engine module's HslMarker.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public class HslMarker
    {
        public void BeginRecord() { }
        public void ChangeSelectPage(int lastWorkingPageIndex) { }
        public void EndRecord() { }
        public string GetDocumentFilePath() { return default(string); }
        public string GetModifiedTime() { return default(string); }
        public string GetTextString(bool arg0) { return default(string); }
        public HslThemeManagerProxy GetThemeManager() { return default(HslThemeManagerProxy); }
        public bool IsTextEditing() { return default(bool); }
        public HslAppModule.HslAxObjectManagerProxy GetAxObjectManager() { return default(HslAppModule.HslAxObjectManagerProxy); }
        public float GetPageSizeRatio() { return default(float); }
        public int GetPageCount(int slideType) { return 0; }
        public int GetWorkingPageIndex() { return -1; }

        public bool IsSelectionText() { return default(bool); }
        public bool GetSelectedContentsProperties(HncParameterSet p0) { return default(bool); }
        public string GetCurrentFontFaceName() { return default(string); }
        public bool IsContainedShape(object p0, bool p1) { return default(bool); }
        public int SelectTextByParaIndex(object p0, object p1, int p2, int p3, object p4, object p5) { return default(int); }
        public int EditText() { return -1; }
        public void SelectAllText() {  }
        // The stand-in engine holds no document: no image, size, temp file or shape to select.
        public System.IntPtr GetOriginImage() { return System.IntPtr.Zero; }
        public bool GetSlideSize(HncParameterSetModule.HncParameterSet set) { return false; }
        public string GetTempFilePath() { return null; }
        public bool IsEmbeddedFontSave() { return false; }
        public bool IsReadOnlyFile() { return false; }
        public bool IsTempFile() { return false; }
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
