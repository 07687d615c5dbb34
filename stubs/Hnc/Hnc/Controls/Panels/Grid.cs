// Stand-in for the vendor framework's Grid panel.
using System.Collections.Generic;

namespace Hnc.Controls.Panels
{
    public class Grid : Panel
    {
        private readonly Dictionary<int, double> columnMaxWidths = new Dictionary<int, double>();

        public Grid() { }
        public Grid(Hnc.Controls.Engine engine) : base(engine) { }
        // The WPF grid the widgets are shown in.
        public override System.Windows.FrameworkElement GetNativeImpl() { return Impl; }

        public void SetColumnMaxWidth(int column, double maxWidth) { columnMaxWidths[column] = maxWidth; }

        protected override System.Windows.Controls.Panel CreateHost() { return new Hnc.Controls.Native.GridImpl(); }
        public Hnc.Controls.Native.GridImpl Impl { get { return (Hnc.Controls.Native.GridImpl)Host; } }
        public System.Windows.Thickness ItemMargin { get; set; }
        // A column (width -1 fits the content, -2 fills) or row (height likewise) of the grid.
        public void AddCol(double width, bool isFixed, double minWidth) { Impl.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition { Width = ToLength(width) }); }
        public void AddRow(double height, bool isFixed, double minHeight) { Impl.RowDefinitions.Add(new System.Windows.Controls.RowDefinition { Height = ToLength(height) }); }
        private static System.Windows.GridLength ToLength(double size) { return size == -1 ? System.Windows.GridLength.Auto : size == -2 ? new System.Windows.GridLength(1, System.Windows.GridUnitType.Star) : new System.Windows.GridLength(size); }
        public void Add(Hnc.Controls.Widgets.Widget widget, int row, int col, int rowSpan, int colSpan, int align)
        {
            System.Windows.Controls.Grid.SetRow(widget, row);
            System.Windows.Controls.Grid.SetColumn(widget, col);
            System.Windows.Controls.Grid.SetRowSpan(widget, rowSpan);
            System.Windows.Controls.Grid.SetColumnSpan(widget, colSpan);
            widget.Margin = ItemMargin;
            Add(widget);
        }
    }
}
