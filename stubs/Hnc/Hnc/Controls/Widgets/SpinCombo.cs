// Stand-in for the vendor framework's SpinCombo (a combo of preset numbers whose value can also be stepped): its edit part shows
// Value; a number typed or chosen there becomes the value.
namespace Hnc.Controls.Widgets
{
    public class SpinCombo : Combo, INumberEditable
    {
        public SpinCombo() : this(null) { }
        public SpinCombo(Hnc.Controls.Engine engine) : base(engine) { TextChanged += (sender, e) => { double typed; if (double.TryParse(Text, out typed)) value = typed; }; }
        private double value;
        public double Value { get { return value; } set { this.value = value; if (Text != value.ToString()) Text = value.ToString(); } }
        public double Cur { get { return Value; } set { Value = value; } }
        public bool IsDontCare { get; set; }
        public void ClearItems() { RemoveAll(); }
        public double BaseUnit { get; set; }
    }
}
