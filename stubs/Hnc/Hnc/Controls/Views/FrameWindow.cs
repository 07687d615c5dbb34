// Stand-in for the vendor framework's FrameWindow.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Views
{
    public class FrameWindow : System.Windows.Window
    {
        private System.Windows.FrameworkElement view;

        public FrameWindow()
        {
            base.Loaded += (sender, e) => { if (Loaded != null) Loaded(this); };
            base.Closed += (sender, e) => { if (Closed != null) Closed(this); };
            base.Activated += (sender, e) => { if (Activated != null) Activated(this); };
            SourceInitialized += (sender, e) => System.Windows.Interop.HwndSource.FromHwnd(GetWindowHandle()).AddHook(OnWindowMessage);
        }

        /// <summary>The frame's main view, shown as the window's content.</summary>
        public System.Windows.FrameworkElement View { get { return view; } set { view = value; Content = value; } }

        public new event FrameEventHandler Loaded;
        public new event FrameEventHandler Closed;
        public new event FrameEventHandler Activated;
        public event WindowMessageProcHandler WindowMessageProc;

        public IntPtr GetWindowHandle() { return new System.Windows.Interop.WindowInteropHelper(this).Handle; }

        public void SetOwnerFromHandle(IntPtr owner) { new System.Windows.Interop.WindowInteropHelper(this).Owner = owner; }

        /// <summary>No shortcut table is loaded by the stand-in, so no key is taken as a shortcut.</summary>
        public bool? ProcessShortCut(System.Windows.Input.KeyEventArgs e, Hnc.Controls.ShortCutMode mode, bool isFrame) { return null; }

        public Hnc.Controls.IView Find(string id) { return Find(id, true); }

        /// <summary>Looks for the view named id in the window's logical tree.</summary>
        public Hnc.Controls.IView Find(string id, bool descendant) { return FindIn(id, descendant, this); }

        private static View FindIn(string id, bool descendant, System.Windows.DependencyObject root)
        {
            foreach (object child in System.Windows.LogicalTreeHelper.GetChildren(root))
            {
                View found = child as View;
                if (found != null && found.Name == id)
                    return found;
                found = descendant && child is System.Windows.DependencyObject ? FindIn(id, true, (System.Windows.DependencyObject)child) : null;
                if (found != null)
                    return found;
            }
            return null;
        }

        private IntPtr OnWindowMessage(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            IntPtr result = IntPtr.Zero;
            if (WindowMessageProc != null)
                foreach (WindowMessageProcHandler handler in WindowMessageProc.GetInvocationList())
                    if (!handled)
                        result = handler(hwnd, msg, wParam, lParam, ref handled);
            return result;
        }
        public enum UpdateFlag { Apply = 1 }
        public enum UpdatePriority { Normal, High }
        public View ToolBoxPanel { get; } = new View();
        public View MenuBar { get; } = new View();
        public System.Windows.WindowState GetWindowState() { return WindowState; }
        public void Maximize() { WindowState = System.Windows.WindowState.Maximized; }
        public void Minimize() { WindowState = System.Windows.WindowState.Minimized; }
        public void Normalize() { WindowState = System.Windows.WindowState.Normal; }
    }
}
