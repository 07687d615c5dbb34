// Stand-in for the vendor framework's SpinCombo (a combo of preset numbers whose value can also be stepped).
namespace Hnc.Controls.Widgets
{
    public class SpinCombo : Combo, INumberEditable
    {
        public SpinCombo() { }
        public SpinCombo(Hnc.Controls.Engine engine) : base(engine) { }
        public double Value { get; set; }
        public double Cur { get { return Value; } set { Value = value; } }
        public bool IsDontCare { get; set; }
        public void ClearItems() { RemoveAll(); }
        public double BaseUnit { get; set; }
    }
}
