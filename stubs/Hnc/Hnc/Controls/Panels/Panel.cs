// Stand-in for the vendor framework's Panel: a widget holding child widgets, shown in a WPF StackPanel.
using System.Collections.Generic;
using Hnc.Controls.Widgets;

namespace Hnc.Controls.Panels
{
    public class Panel : Widget
    {
        private readonly System.Windows.Controls.StackPanel host = new System.Windows.Controls.StackPanel();

        public Panel() { Content = host; }
        public Panel(Hnc.Controls.Engine engine) : base(engine) { Content = host; }

        public List<Widget> Children { get; } = new List<Widget>();

        public bool Vert
        {
            get { return host.Orientation == System.Windows.Controls.Orientation.Vertical; }
            set { host.Orientation = value ? System.Windows.Controls.Orientation.Vertical : System.Windows.Controls.Orientation.Horizontal; }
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
    }
}
