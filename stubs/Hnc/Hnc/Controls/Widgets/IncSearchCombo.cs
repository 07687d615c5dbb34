// Stand-in for the vendor framework's IncSearchCombo (a combo that selects as the user types).
namespace Hnc.Controls.Widgets
{
    public class IncSearchCombo : Combo
    {
        public IncSearchCombo() { }
        public IncSearchCombo(Hnc.Controls.Engine engine) : base(engine) { }
        public Hnc.Controls.Image Image { get; set; }
    }
}
