// Stand-in for the vendor framework's FrameWindow.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Views
{
    public class FrameWindow : Hnc.Controls.Native.FrameWindowImpl
    {
        private System.Windows.FrameworkElement view;

        public FrameWindow()
        {
            base.Loaded += (sender, e) => { if (Loaded != null) Loaded(this); };
            base.Closed += (sender, e) => { if (Closed != null) Closed(this); };
            base.Activated += (sender, e) => { if (Activated != null) Activated(this); };
            SourceInitialized += (sender, e) => System.Windows.Interop.HwndSource.FromHwnd(GetWindowHandle()).AddHook(OnWindowMessage);
        }

        /// <summary>The frame's main view, shown in the layout's place for it, else as the window's content.</summary>
        public System.Windows.FrameworkElement View { get { return view; } set { view = value; if (viewHolder != null) viewHolder.Content = value; else Content = value; } }

        private View layout;
        private Hnc.Controls.Widgets.Widget viewHolder;

        /// <summary>The frame's own layout (its UX XML), shown as the window's content; its first plain Widget element holds the view.</summary>
        public View Layout
        {
            get { return layout; }
            set
            {
                layout = value;
                viewHolder = value == null ? null : FindHolder(value);
                Content = value;
                if (viewHolder != null)
                    viewHolder.Content = view;
            }
        }

        private static Hnc.Controls.Widgets.Widget FindHolder(System.Windows.DependencyObject root)
        {
            foreach (object child in System.Windows.LogicalTreeHelper.GetChildren(root))
            {
                Hnc.Controls.Widgets.Widget holder = child != null && child.GetType() == typeof(Hnc.Controls.Widgets.Widget) ? (Hnc.Controls.Widgets.Widget)child
                    : child is System.Windows.DependencyObject ? FindHolder((System.Windows.DependencyObject)child) : null;
                if (holder != null)
                    return holder;
            }
            return null;
        }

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
                if (found != null && found.Id == id)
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
        public enum UpdatePriority { Normal, High, Background, DONTCARE, All, Highest, Default, Sync }
        public BarPanel ToolBoxPanel { get; } = new BarPanel();
        public MenuBar MenuBar { get; } = new MenuBar();
        public System.Windows.WindowState GetWindowState() { return WindowState; }
        public void Maximize() { WindowState = System.Windows.WindowState.Maximized; }
        public void Minimize() { WindowState = System.Windows.WindowState.Minimized; }
        public void Normalize() { WindowState = System.Windows.WindowState.Normal; }
        public new event FrameEventHandler Deactivated;
        public event System.Windows.RoutedEventHandler DocumentClosing;
        public event EventHandler<MenuTabClosingEventArgs> MenuTabClosed;
        public event EventHandler MenuTabChanged;
        public event System.Windows.RoutedEventHandler FocusedOnEditingView;
        public event EventHandler<string> SearchTextChanged;
        public event Action<bool> ActiveOleInPlaceChanged;
        public event System.Windows.Input.PreProcessInputEventHandler FramePreProcessInput;
        public event EventHandler<System.Windows.Input.InputEventArgs> FramePostProcessInput;
        public event Func<IntPtr, bool> IsPostProcessInputWnd;
        public Hnc.Controls.Engine Engine { get; set; }
        public string Id { get; set; }
        public new bool IsVisible() { return base.IsVisible; }
        public bool IsUpdateLock { get; set; }
        public string AppTitle { get { return Title; } set { Title = value; } }
        public string OleClientAppIconPath { get; set; }
        public bool IsOleInPlace { get; set; }
        public System.Windows.UIElement OleInPlaceUIElement { get; private set; }
        public void SetOleInPlaceUIElement(bool active, System.Windows.UIElement element) { OleInPlaceUIElement = active ? element : null; if (ActiveOleInPlaceChanged != null) ActiveOleInPlaceChanged(active); }
        public Launcher Launcher { get; set; } = new Launcher();
        public TitleBar TitleBar { get; set; } = new TitleBar();
        public BarPanel StatusBarPanel { get; } = new BarPanel();
        public BarPanel ToolBarPanel { get; } = new BarPanel();
        public Hnc.Controls.Manager.WorkspaceManager WorkspaceManager { get; } = new Hnc.Controls.Manager.WorkspaceManager();
        public View CurrentToolBox { get; set; }
        public bool ToolAreaExpanded { get; private set; } = true;
        public void ToggleToolArea() { ToolAreaExpanded = !ToolAreaExpanded; }
        public bool IsToolBarPanelShown { get; private set; } = true;
        public void ShowToolBarPanel(bool isShow) { IsToolBarPanelShown = isShow; }
        public string SelectedMenuTabId { get; private set; }
        public string LastMenuTabId { get; set; }
        public MainMenuItem FindMenuItem(string id) { foreach (Hnc.Controls.Widgets.MenuItemBase item in MenuBar.MenuItems) if (item is MainMenuItem && item.Id == id) return (MainMenuItem)item; return null; }
        public void SelectMenuTab(string id, bool isSelect, bool isSaveLast) { if (isSaveLast) LastMenuTabId = SelectedMenuTabId; SelectedMenuTabId = id; if (MenuTabChanged != null) MenuTabChanged(this, EventArgs.Empty); }
        public void SelectMenuTab(MainMenuItemStyle style, bool isSelect) { foreach (Hnc.Controls.Widgets.MenuItemBase item in MenuBar.MenuItems) if (item is MainMenuItem && ((MainMenuItem)item).ItemStyle == style) { SelectMenuTab(item.Id, isSelect, false); return; } }
        public List<string> ShownMenuTabs { get; } = new List<string>();
        public void ShowMenuTabs(string[] ids, bool isShow) { foreach (string id in ids) { ShownMenuTabs.Remove(id); if (isShow) ShownMenuTabs.Add(id); } }
        public bool ContainsObjectMainMenuItem(List<string> ids) { foreach (string id in ids) if (FindMenuItem(id) == null) return false; return true; }
        public System.Windows.FrameworkElement GetNativeImpl() { return this; }
        public IntPtr GetWindowHandle(bool isRoot) { return GetWindowHandle(); }
        public bool IgnoreTaskbarOnMaximize { get; set; }
        public bool IsResizable { get; set; }
        public bool IsSizeToContent { get; set; }
        public void ActivateFrame() { Activate(); }
        // Asks the frame to refresh the widgets whose update flags match.
        public event Action<int> Updating;
        public void Update(int flag) { if (Updating != null) Updating(flag); }
        public void Update(uint flag) { Update(unchecked((int)flag)); }
    }
}
