// Stand-in for the native engine module's HslThemeShowHelper.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public class HslThemeShowHelper
    {
        public int GetThemeSkinCount() { return 0; }
        public void StopSound() { }
        public void Dispose() { }
        public void StopPreview() { }
        public void SetSkinID(uint skinID) { }
        public void DrawPreview(System.IntPtr hdc, int width, int height, string resourcePath) { }
        public System.IntPtr GetPreviewHandle(System.IntPtr parent, int width, int height) { return System.IntPtr.Zero; }
        public void StartPreview(HncParameterSetModule.HncParameterSet set, System.IntPtr handle, int width, int height) { }
        public int GetExtTransitionTypeCount() { return 0; }
        public int GetAdditionalExtTransitionTypeCount() { return 0; }
        public int GetAdditionalExtTransitionTypeID(int index) { return 0; }
        public bool IsJsType(int id) { return false; }
        public bool IsWarning(int index) { return false; }
        public int GetAttributeCount(int transitionID) { return 0; }
        public int GetAttributeID(int transitionID, int index) { return 0; }
        public int GetIndexbyAttributeID(int transitionID, int attributeID) { return 0; }
        public int GetThemeAttributeID(int themeShowID) { return 0; }
        public int GetThemeSkinID(int themeShowID) { return 0; }
        public int GetThemeTransitionID(int themeShowID) { return 0; }
        public int GetThemeSoundIndex(int themeShowID) { return 0; }
    }
}
