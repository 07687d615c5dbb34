// Stand-in for the vendor framework's FrameManager.
using System;
using System.Collections.Generic;

namespace Hnc.Frame
{
    public class FrameManager
    {
        private readonly List<Hnc.Controls.Views.FrameWindow> frames = new List<Hnc.Controls.Views.FrameWindow>();
        public Hnc.Controls.Views.FrameWindow CurrentFrame { get; set; }
        // The frame layout each new frame shows (the app's UX XML) and the engine it loads with; set by the frame engine's Init.
        public string UxXmlName { get; set; }
        // The engine's refresh requests reach this manager's frames.
        private Hnc.Controls.Engine engine;
        public Hnc.Controls.Engine Engine { get { return engine; } set { engine = value; if (value != null) value.UpdaterManager.FrameManager = this; } }
        public event EventHandler AllFrameClosed;
        public Hnc.Controls.Views.FrameWindow CreateFrame()
        {
            Hnc.Controls.Views.FrameWindow frame = new Hnc.Controls.Views.FrameWindow();
            frame.Layout = Hnc.Frame.Loader.UxXmlLoader.Load(UxXmlName, Engine);
            ShowStatusBar(frame);
            // The launcher shows its own layout (<layout>_launcher.xml): its categories, and its body panel in its first plain Widget.
            frame.Launcher.ControlEngine = Engine;
            if (UxXmlName != null)
                frame.Launcher.Layout = Hnc.Frame.Loader.UxXmlLoader.Load(System.IO.Path.GetFileNameWithoutExtension(UxXmlName) + "_launcher.xml", Engine);
            frames.Add(frame);
            CurrentFrame = frame;
            // The first frame of the process to load raises FirstFrameLoaded, with the frame as sender.
            frame.Loaded += loadedFrame =>
            {
                if (isFirstFrameLoaded)
                    return;
                isFirstFrameLoaded = true;
                if (FirstFrameLoaded != null)
                    FirstFrameLoaded(loadedFrame, EventArgs.Empty);
            };
            frame.Closed += closedFrame =>
            {
                frames.Remove(frame);
                if (frames.Count == 0 && AllFrameClosed != null)
                    AllFrameClosed(this, EventArgs.Empty);
            };
            return frame;
        }
        // The layout's status bar (its child IDC_StatusBar) is shown in the frame's status bar panel, where the app looks its items up.
        private static void ShowStatusBar(Hnc.Controls.Views.FrameWindow frame)
        {
            Hnc.Controls.Panels.Panel root = frame.Layout as Hnc.Controls.Panels.Panel;
            int index = root == null ? -1 : root.Children.FindIndex(child => child.Id == "IDC_StatusBar");
            if (index < 0)
                return;
            frame.StatusBarPanel.Content = root.DetachAt(index);
            root.Insert(index, new Hnc.Controls.Widgets.Widget { Content = frame.StatusBarPanel });
        }
        /// <summary>A frame whose Closed raises closed; it is shown at once when isShow.</summary>
        public Hnc.Controls.Views.FrameWindow CreateFrame(Hnc.Controls.Views.FrameEventHandler closed, bool isShow, bool isMain, bool isModeless = false)
        {
            Hnc.Controls.Views.FrameWindow frame = CreateFrame();
            if (closed != null)
                frame.Closed += closed;
            if (isShow)
                frame.Show();
            return frame;
        }

        // Runs the updaters of the command widgets each frame shows: its layout (whose holder shows its view), else its view.
        public void Update(int flag, Hnc.Controls.Views.FrameWindow.UpdatePriority priority)
        {
            foreach (Hnc.Controls.Views.FrameWindow frame in frames)
            {
                Hnc.Controls.Views.View shown = frame.Layout != null && frame.Content == frame.Layout ? frame.Layout : frame.View as Hnc.Controls.Views.View;
                if (shown != null)
                    shown.Update(flag);
            }
        }
        public event EventHandler SkinChanged;
        public event EventHandler CultureChanged;
        public event EventHandler UxXmlChanged;
        public event EventHandler FirstFrameLoaded;
        private bool isFirstFrameLoaded;
        private readonly Dictionary<string, List<KeyValuePair<string, Hnc.Controls.Views.ViewEventHandler>>> eventHandlers = new Dictionary<string, List<KeyValuePair<string, Hnc.Controls.Views.ViewEventHandler>>>();
        public void RegisterEventHandler(string id, string eventName, Hnc.Controls.Views.ViewEventHandler handler) { List<KeyValuePair<string, Hnc.Controls.Views.ViewEventHandler>> list; if (!eventHandlers.TryGetValue(id, out list)) eventHandlers[id] = list = new List<KeyValuePair<string, Hnc.Controls.Views.ViewEventHandler>>(); list.Add(new KeyValuePair<string, Hnc.Controls.Views.ViewEventHandler>(eventName, handler)); }
        public void RaiseViewEvent(string id, string eventName, object sender, EventArgs e) { List<KeyValuePair<string, Hnc.Controls.Views.ViewEventHandler>> list; if (eventHandlers.TryGetValue(id, out list)) foreach (KeyValuePair<string, Hnc.Controls.Views.ViewEventHandler> pair in list) if (pair.Key == eventName) pair.Value(sender, e); }
        public int GetCount() { return frames.Count; }
        // The open frames by their place in the order they were opened.
        public Dictionary<string, Hnc.Controls.Views.FrameWindow> GetFrames() { Dictionary<string, Hnc.Controls.Views.FrameWindow> result = new Dictionary<string, Hnc.Controls.Views.FrameWindow>(); for (int i = 0; i < frames.Count; i++) result.Add(i.ToString(), frames[i]); return result; }
        public bool isAsyncAllClose { get; set; }
        public bool ActivateSubModalFrame() { return false; }
        public void DisableAllFrames() { foreach (Hnc.Controls.Views.FrameWindow frame in frames) frame.IsEnabled = false; }
        public void EnableAllFrames() { foreach (Hnc.Controls.Views.FrameWindow frame in frames) frame.IsEnabled = true; }
        // The process's first frame window (top-level windows in z-order), not its launcher or dialogs: the first that
        // carries the frame window mark.
        public static IntPtr FindFirstFrameWindowImplHandle(System.Diagnostics.Process process, string appName)
        {
            IntPtr found = IntPtr.Zero;
            if (process != null)
                EnumWindows((hwnd, param) =>
                {
                    uint processId;
                    GetWindowThreadProcessId(hwnd, out processId);
                    if (processId != (uint)process.Id || GetProp(hwnd, Hnc.Controls.Native.FrameWindowImpl.FrameWindowProperty) == IntPtr.Zero)
                        return true;
                    found = hwnd;
                    return false;
                }, IntPtr.Zero);
            return found;
        }
        private delegate bool EnumWindowsProc(IntPtr hwnd, IntPtr param);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool EnumWindows(EnumWindowsProc callback, IntPtr param);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern uint GetWindowThreadProcessId(IntPtr hwnd, out uint processId);
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr GetProp(IntPtr hwnd, string name);
        public List<Hnc.Controls.Views.FrameWindow> GetSortedFrames() { return new List<Hnc.Controls.Views.FrameWindow>(frames); }
    }
}
