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
    }
}
