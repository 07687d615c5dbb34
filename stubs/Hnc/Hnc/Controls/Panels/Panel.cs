// Stand-in for the vendor framework's Panel: a widget holding child widgets, shown in a WPF StackPanel.
using System.Collections.Generic;
using Hnc.Controls.Widgets;

namespace Hnc.Controls.Panels
{
    public class Panel : Widget
    {
        private readonly System.Windows.Controls.Panel host;

        public Panel() { host = CreateHost(); Content = host; }
        public Panel(Hnc.Controls.Engine engine) : base(engine) { host = CreateHost(); Content = host; }

        // The WPF panel the children are shown in.
        protected virtual System.Windows.Controls.Panel CreateHost() { return new System.Windows.Controls.StackPanel(); }
        protected System.Windows.Controls.Panel Host { get { return host; } }

        public List<Widget> Children { get; } = new List<Widget>();

        public bool Vert
        {
            get { System.Windows.Controls.StackPanel stack = host as System.Windows.Controls.StackPanel; return stack == null || stack.Orientation == System.Windows.Controls.Orientation.Vertical; }
            set { System.Windows.Controls.StackPanel stack = host as System.Windows.Controls.StackPanel; if (stack != null) stack.Orientation = value ? System.Windows.Controls.Orientation.Vertical : System.Windows.Controls.Orientation.Horizontal; }
        }

        public virtual void Add(Widget widget)
        {
            Children.Add(widget);
            host.Children.Add(widget);
        }

        public void Insert(int index, Widget widget)
        {
            Children.Insert(index, widget);
            host.Children.Insert(index, widget);
        }

        /// <summary>Takes the child at index out of the panel and returns it.</summary>
        public Widget DetachAt(int index)
        {
            Widget widget = Children[index];
            Children.RemoveAt(index);
            host.Children.Remove(widget);
            return widget;
        }

        public void Clear()
        {
            Children.Clear();
            host.Children.Clear();
        }
        public Widget GetAt(int index) { return index >= 0 && index < Children.Count ? Children[index] : null; }
        public void DetachAll() { Clear(); }
    }
}
