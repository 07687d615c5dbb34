// Stand-in for the vendor framework's Grid panel.
using System.Collections.Generic;

namespace Hnc.Controls.Panels
{
    public class Grid : Hnc.Controls.Widgets.Widget
    {
        private readonly Dictionary<int, double> columnMaxWidths = new Dictionary<int, double>();

        public Grid() { }
        public Grid(Hnc.Controls.Engine engine) : base(engine) { }

        public void SetColumnMaxWidth(int column, double maxWidth) { columnMaxWidths[column] = maxWidth; }

        public double GetColumnMaxWidth(int column)
        {
            double maxWidth;
            return columnMaxWidths.TryGetValue(column, out maxWidth) ? maxWidth : double.PositiveInfinity;
        }
    }
}
