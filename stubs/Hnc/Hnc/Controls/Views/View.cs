// Stand-in for the vendor framework's View.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Views
{
    public class View : System.Windows.Controls.ContentControl, Hnc.Controls.IView, IDisposable
    {
        public virtual Hnc.Controls.IView Find(string id, bool descendant) { return Find(id, descendant, this); }
        // Looks for the view named id in root's logical tree (only root's direct children unless descendant).
        public View Find(string id, bool descendant, View root) { return FindIn(id, descendant, root); }
        private static View FindIn(string id, bool descendant, System.Windows.DependencyObject root)
        {
            if (root == null)
                return null;
            foreach (object child in System.Windows.LogicalTreeHelper.GetChildren(root))
            {
                View view = child as View;
                if (view != null && view.Id == id)
                    return view;
                View found = descendant ? FindIn(id, true, child as System.Windows.DependencyObject) : null;
                if (found != null)
                    return found;
            }
            return null;
        }
        // Runs the updaters of the command widgets in the view (itself and its descendants).
        public virtual void Update(int flag) { UpdateCommands(this, flag); }
        private static void UpdateCommands(System.Windows.DependencyObject node, int flag)
        {
            Hnc.Controls.Widgets.Widget widget = node as Hnc.Controls.Widgets.Widget;
            if (widget != null && widget.CommandRef != null && widget.ControlEngine != null)
                widget.ControlEngine.UpdaterManager.Update(widget, flag);
            foreach (object child in System.Windows.LogicalTreeHelper.GetChildren(node))
                if (child is System.Windows.DependencyObject)
                    UpdateCommands((System.Windows.DependencyObject)child, flag);
        }
        private Hnc.Controls.AttrType.Visibility visibility;
        public new Hnc.Controls.AttrType.Visibility Visibility
        {
            get { return visibility; }
            set
            {
                visibility = value;
                base.Visibility = value == Hnc.Controls.AttrType.Visibility.Visible ? System.Windows.Visibility.Visible
                    : value == Hnc.Controls.AttrType.Visibility.Hidden ? System.Windows.Visibility.Hidden : System.Windows.Visibility.Collapsed;
            }
        }
        public virtual System.Windows.FrameworkElement GetNativeImpl() { return this; }
        public void Dispose() { Dispose(true); IsDisposed = true; }
        public bool IsDisposed { get; private set; }
        protected virtual void Dispose(bool disposing) { }
        public View() { }
        public View(Hnc.Controls.Engine engine) { ControlEngine = engine; }
        public Hnc.Controls.Engine ControlEngine { get; set; }
        public Hnc.Controls.Command CommandRef { get; set; }
        private string id;
        public string Id { get { return id ?? Name; } set { id = value; } }
        public void Update() { Update(-1); }
        // A view the code places under another (a context menu under its list) names it here.
        private View parent;
        public new View Parent { get { return parent ?? base.Parent as View; } set { parent = value; } }
        public Hnc.Controls.IView Find(string id) { return Find(id, true); }
    }
}
