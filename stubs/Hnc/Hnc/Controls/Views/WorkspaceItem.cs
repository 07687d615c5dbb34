// Stand-in for the vendor framework's WorkspaceItem.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Views
{
    public class WorkspaceItem : View
    {
        public WorkspaceItem() { HookLoaded(); }
        public WorkspaceItem(Hnc.Controls.Engine engine) : base(engine) { HookLoaded(); }
        public bool IsDisabled { get; set; }
        public virtual bool IsUsable() { return true; }
        public View Workspace { get; set; }
        public object Marker { get; set; }
        public Hnc.Controls.AttrType.Visibility VisibilityStatus { get { return Visibility; } set { Visibility = value; } }
        public string Caption { get; set; }
        public virtual void UpdateCaption() { }
        public System.Windows.FrameworkElement Impl { get { return this; } }
        public event EventHandler VisibilityChanged;
        public new event EventHandler Loaded { add { loaded += value; } remove { loaded -= value; } }
        private EventHandler loaded;
        private void HookLoaded() { base.Loaded += (sender, e) => { if (loaded != null) loaded(this, EventArgs.Empty); }; }
        // A workspace may refuse to be shown; the base one always lets it.
        public virtual bool OnBeforeShowVisibilityStatus() { return true; }
    }
}
