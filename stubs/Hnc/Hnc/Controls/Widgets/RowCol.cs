// Stand-in for the vendor framework's RowCol: the grid picker that chooses a table's rows and columns.
namespace Hnc.Controls.Widgets
{
    public class RowCol : Widget
    {
        public RowCol() { }
        public RowCol(Hnc.Controls.Engine engine) : base(engine) { }

        public int RowCount { get; set; }
        public int ColCount { get; set; }
    }
}
