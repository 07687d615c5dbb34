// Stand-in for the native engine module's HslPresenterViewProxy.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public class HslPresenterViewProxy
    {
        public HslPresenterViewProxy(HslPresenterProxy presenterProxy, int viewStyle, object site) { PresenterProxy = presenterProxy; ViewStyle = viewStyle; Site = site; }
        public HslPresenterProxy PresenterProxy { get; private set; }
        public int ViewStyle { get; private set; }
        public object Site { get; private set; }
        public void ChangePage(int pageIndex) { }
        public void Destroy(int m_ViewStyle) { }
        public void Dispose() { }
        public string GetCurrentTimeString() { return default(string); }
        public string GetPresentationSlide() { return default(string); }
        public string GetPresentationTimeString() { return default(string); }
        public string GetTimerTitle() { return default(string); }
        public string GetTotalPageCount() { return default(string); }
        public string GetTransitionTimeString() { return default(string); }
        public int GetZoomValue() { return default(int); }
        public System.IntPtr InitNativeView(int m_ViewStyle, object handle, int arg2, int arg3) { return default(System.IntPtr); }
        public bool IsNullPage() { return default(bool); }
        public bool IsSupportScroll(int bar) { return default(bool); }
        public bool IsTransitionDelay() { return default(bool); }
        public void OnScroll(int bar, int commandType, int pos) { }
        public void SetFocus() { }
        public void SetZoomIn() { }
        public void SetZoomOut() { }
        public void SetZoomValue(int zoom) { }
    }
}
