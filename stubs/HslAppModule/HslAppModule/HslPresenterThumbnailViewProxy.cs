// Stand-in for the native engine module's HslPresenterThumbnailViewProxy.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public class HslPresenterThumbnailViewProxy
    {
        public HslPresenterThumbnailViewProxy(HslPresenterProxy presenterProxy, int viewStyle) { PresenterProxy = presenterProxy; ViewStyle = viewStyle; }
        public HslPresenterProxy PresenterProxy { get; private set; }
        public int ViewStyle { get; private set; }
        public void Dispose() { }
        public int GetCurrentPageIndex() { return default(int); }
        public int GetPageCount() { return default(int); }
        public string GetPageGUID(int index) { return default(string); }
        public int GetPageIndex(object pageGuid) { return default(int); }
        public float GetPageSizeRatio() { return default(float); }
        public void InitNativeView() { }
    }
}
