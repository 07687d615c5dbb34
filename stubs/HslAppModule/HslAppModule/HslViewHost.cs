// Stand-in for the native engine module's HslViewHost.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public class HslViewHost : System.Windows.Interop.HwndHost
    {
        // The engine draws the document in its own child window under the host; the stand-in's child window is blank and
        // takes the mouse.
        protected override System.Runtime.InteropServices.HandleRef BuildWindowCore(System.Runtime.InteropServices.HandleRef hwndParent) { return new System.Runtime.InteropServices.HandleRef(this, CreateWindowEx(0, "STATIC", null, WS_CHILD | WS_VISIBLE | SS_NOTIFY, 0, 0, 0, 0, hwndParent.Handle, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero)); }
        protected override void DestroyWindowCore(System.Runtime.InteropServices.HandleRef hwnd) { DestroyWindow(hwnd.Handle); }
        private const int WS_CHILD = 0x40000000, WS_VISIBLE = 0x10000000, SS_NOTIFY = 0x0100, WM_CONTEXTMENU = 0x007B;
        // A right click on the view asks the app's framework for the context menu of what the view shows, by its menu type
        // (the slide view's slide page edit menu, the notes view's note edit menu), and opens it at the pointer.
        private static readonly Dictionary<int, int> ContextMenuTypes = new Dictionary<int, int> { { HslCommonDef.HSL_FRAMEVIEWTYPE_EDITOR, 7 }, { HslCommonDef.HSL_FRAMEVIEWTYPE_NOTES, 8 } };
        protected override IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            Hnc.Controls.Framework framework = HslAppProxy.GetInstance().FrameworkSite as Hnc.Controls.Framework;
            int menuType;
            if (msg != WM_CONTEXTMENU || !ContextMenuTypes.TryGetValue(ViewStyle, out menuType) || framework == null || framework.Engine == null || framework.Engine.ContextMenuManager == null)
                return base.WndProc(hwnd, msg, wParam, lParam, ref handled);
            framework.Engine.ContextMenuManager.Open(framework.Engine.ContextMenuManager.Create(menuType, 0));
            handled = true;
            return IntPtr.Zero;
        }
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CreateWindowEx(int exStyle, string className, string windowName, int style, int x, int y, int width, int height, IntPtr parent, IntPtr menu, IntPtr instance, IntPtr param);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool DestroyWindow(IntPtr hwnd);
        public bool CloseActiveObject() { return default(bool); }
        public void DestroyMediaController() { }
        public System.Windows.Point GetOffset() { return default(System.Windows.Point); }
        public System.Windows.Point GetOffset(System.Windows.Size viewSize, double zoom) { return default(System.Windows.Point); }
        public System.Windows.Media.ImageSource GetWindowImage(System.Windows.Thickness margin) { return default(System.Windows.Media.ImageSource); }
        public double GetZoom() { return default(double); }
        public double GetZoomFit(System.Windows.Size viewSize) { return default(double); }
        public int GetZoomMode() { return default(int); }
        public void InvalidateView() { }
        public bool IsSupportScroll(int bar) { return default(bool); }
        public void OnChangeLayout() { }
        public void OnChangingSize(System.Windows.Size viewSize) { }
        public void OnResizingCompleted() { }
        public void OnResizingStarted() { }
        public void OnScroll(object hSL_SCROLLBAR_HORIZONTAL, int eventType, int newValue) { }
        public void Serialize(bool isSave) { }
        public void SetRulerUpdate(object rulerUpdate) { }
        public void SetViewScroll(object arg0) { }
        public HslViewProxy ViewProxy { get; set; }
        public int ViewStyle { get; set; }
        public HslViewHost() { }
        public HslViewHost(HslFrameProxy frame, int viewStyle) { Frame = frame; ViewStyle = viewStyle; }
        public HslFrameProxy Frame { get; private set; }
    }
}
