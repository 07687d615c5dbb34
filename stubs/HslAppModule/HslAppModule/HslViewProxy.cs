// Stand-in for the native engine module's HslViewProxy.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public class HslViewProxy
    {
        public void AddSelectPage(int arg0, object pageGuid) { }
        public void Dispose() { }
        public void ExecuteAnimationIcon(object pageIndex) { }
        public HslThumbnailInsertCursor GetInsertCursor() { return default(HslThumbnailInsertCursor); }
        public int GetPageCount() { return default(int); }
        public String GetPageGUID(int i) { return default(String); }
        public int GetPageIndex(string pageGUID) { return default(int); }
        public double GetPageSizeRatio() { return default(double); }
        public System.Windows.Size GetRenderThumbnailSize() { return new System.Windows.Size(); }
        public int[] GetSelectPageIndexs() { return default(int[]); }
        public int GetSelectSlideSectionIndex() { return default(int); }
        public int GetSlideLayoutCount(string masterId) { return default(int); }
        public string GetSlideLayoutGUID(object pageGUID, int index) { return default(string); }
        public int GetSlideMasterCount() { return default(int); }
        public string GetSlideMasterGUID(int i) { return default(string); }
        public HslSlideSection GetSlideSection(String id) { return default(HslSlideSection); }
        public HslSlideSection GetSlideSection(int index) { return default(HslSlideSection); }
        public HslViewProxy(HslMarker marker, int viewStyle, object site) { Marker = marker; ViewStyle = viewStyle; Site = site; }
        public HslViewProxy() { }
        public HslMarker Marker { get; private set; }
        public int ViewStyle { get; private set; }
        public object Site { get; private set; }
        public int GetSlideSectionCount() { return default(int); }
        public int GetStartPageIndex() { return default(int); }
        public string GetThumbnailTooltip(int pageIndex) { return default(string); }
        public int GetWorkingPageIndex() { return default(int); }
        public bool IsAllSelectSlideSection() { return default(bool); }
        public bool IsDelayLoad(int pageIndex) { return default(bool); }
        public bool OnKeyEvent() { return default(bool); }
        public bool OnKeyEvent(object arg0, object arg1, object arg2) { return default(bool); }
        public bool OnKeyUpEvent(object arg0) { return default(bool); }
        public void SelectSlideSection(object sectionIndex) { }
        public void Serialize(bool isSave) { }
        public void SetFocus() { }
        public void SetInsertCursor(object sectionIndex, object thumbnailIndex, object isValid) { }
        public void SetNotifyPropertyChanged(object arg0) { }
        public void SetSlideSectionExpanded(object sectionIndex, object isExpanded) { }
        public void SetViewScroll(object arg0) { }
        public void SetViewUpdate(object arg0) { }
        public void SetViewZoomSite(object arg0) { }
        public void UpdateThumbnailSize() { }
    }
}
