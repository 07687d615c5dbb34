// Stand-in for the vendor framework's Symbol (a gallery of characters to insert).
namespace Hnc.Controls.Widgets
{
    public class Symbol : Widget
    {
        public Symbol() { }
        public Symbol(Hnc.Controls.Engine engine) : base(engine) { }

        public SymbolItems Items { get; set; }
        public int SelectedIndex { get; set; }
    }
}
