// Stand-in for the vendor framework's WorkspaceItem.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Views
{
    public class WorkspaceItem : View
    {
        public WorkspaceItem() { }
        public WorkspaceItem(Hnc.Controls.Engine engine) : base(engine) { }
        public bool IsDisabled { get; set; }
        public virtual bool IsUsable() { return true; }
        public View Workspace { get; set; }
        public object Marker { get; set; }
        public Hnc.Controls.AttrType.Visibility VisibilityStatus { get { return Visibility; } set { Visibility = value; } }
        public string Caption { get; set; }
        public virtual void UpdateCaption() { }
        public static object Impl { get; set; }
        public static event EventHandler VisibilityChanged;
    }
}
