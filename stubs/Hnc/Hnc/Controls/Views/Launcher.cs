// Stand-in for the vendor framework's Launcher.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Views
{
    public class Launcher : View
    {
        private bool isShow;
        public event EventHandler Closed;
        public bool IsShow() { return isShow; }
        public void Show(object owner, bool isModal) { isShow = true; }
        public void Close() { if (!isShow) return; isShow = false; if (Closed != null) Closed(this, EventArgs.Empty); }
        public bool IsAppLoading { get; set; }
        private readonly Dictionary<Hnc.Controls.Native.LauncherBodyType, View> bodyPanels = new Dictionary<Hnc.Controls.Native.LauncherBodyType, View>();
        public Hnc.Controls.Native.LauncherBodyType BodyType { get; private set; }
        public bool ContainBodyPanel(Hnc.Controls.Native.LauncherBodyType type) { return bodyPanels.ContainsKey(type); }
        public void SetBodyPanel(Hnc.Controls.Native.LauncherBodyType type) { BodyType = type; Content = bodyPanels.ContainsKey(type) ? bodyPanels[type] : null; }
        public void SetBodyPanel(Hnc.Controls.Native.LauncherBodyType type, View panel) { bodyPanels[type] = panel; SetBodyPanel(type); }
        public string FocusedCategory { get; private set; }
        public void CategoryFocus(string category) { FocusedCategory = category; }
        public void Show(object owner) { Show(owner, false); }
    }
}
