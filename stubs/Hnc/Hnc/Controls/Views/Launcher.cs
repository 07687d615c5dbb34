// Stand-in for the vendor framework's Launcher.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Views
{
    public class Launcher : View
    {
        private System.Windows.Window window;
        public event EventHandler Closed;
        public bool IsShow() { return window != null; }
        // Shows the launcher (with the body panel it holds) in its own window; a modal one stays above the frame shown after it.
        public void Show(object owner, bool isModal)
        {
            if (window != null)
                return;
            window = new System.Windows.Window { Content = this, Owner = owner as System.Windows.Window, Topmost = isModal, WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen };
            // Closed comes once the close has run, after the code that closed the launcher has gone on (an open goes first).
            window.Closed += (sender, e) => { ((System.Windows.Window)sender).Content = null; window = null; Dispatcher.BeginInvoke(new Action(() => { if (Closed != null) Closed(this, EventArgs.Empty); })); };
            window.Show();
        }
        public void Close() { if (window != null) window.Close(); }
        public bool IsAppLoading { get; set; }
        private readonly Dictionary<Hnc.Controls.Native.LauncherBodyType, View> bodyPanels = new Dictionary<Hnc.Controls.Native.LauncherBodyType, View>();
        public Hnc.Controls.Native.LauncherBodyType BodyType { get; private set; }
        // The recent panel is the launcher's own, remade each time it is shown; the others are the app's.
        public bool ContainBodyPanel(Hnc.Controls.Native.LauncherBodyType type) { return bodyPanels.ContainsKey(type) || type == Hnc.Controls.Native.LauncherBodyType.Recent; }
        public void SetBodyPanel(Hnc.Controls.Native.LauncherBodyType type) { BodyType = type; View panel = bodyPanels.ContainsKey(type) ? bodyPanels[type] : type == Hnc.Controls.Native.LauncherBodyType.Recent ? CreateRecentPanel() : null; if (bodyHolder != null) bodyHolder.Content = panel; else Content = panel; }
        // A button per file in the app's recent list, newest first; choosing one runs the app's RecentFile command with the
        // file as its FilePath argument.
        private View CreateRecentPanel()
        {
            System.Windows.Controls.StackPanel files = new System.Windows.Controls.StackPanel();
            Hnc.Controls.Engine engine = ControlEngine;
            if (engine != null && engine.RecentManager != null && engine.FrameSite != null)
                foreach (Hnc.Office.Util.RecentFileData file in engine.RecentManager.GetRecentFileListInfos(engine.PathManager.AppName))
                {
                    string filePath = file.PathName;
                    Hnc.Controls.Widgets.Button button = new Hnc.Controls.Widgets.Button(engine) { Caption = filePath };
                    button.Commanding += (sender, e) => engine.ActorManager.Run(new Hnc.Controls.RunEventArgs(engine, engine.FrameSite.GetCommand("RecentFile"), new Dictionary<string, string> { { "FilePath", filePath } }, Hnc.Controls.CommandType.Run));
                    files.Children.Add(button);
                }
            return new View(engine) { Content = files };
        }
        // The launcher's layout (its categories) is its content, and the layout's first plain Widget holds the body panel.
        private View layout;
        private Hnc.Controls.Widgets.Widget bodyHolder;
        public View Layout
        {
            get { return layout; }
            set { layout = value; Hnc.Controls.Panels.Panel root = value as Hnc.Controls.Panels.Panel; bodyHolder = root == null ? null : root.Children.Find(child => child.GetType() == typeof(Hnc.Controls.Widgets.Widget)); Content = value; }
        }
        public void SetBodyPanel(Hnc.Controls.Native.LauncherBodyType type, View panel) { bodyPanels[type] = panel; SetBodyPanel(type); }
        public string FocusedCategory { get; private set; }
        public void CategoryFocus(string category) { FocusedCategory = category; }
        public void Show(object owner) { Show(owner, false); }
    }
}
