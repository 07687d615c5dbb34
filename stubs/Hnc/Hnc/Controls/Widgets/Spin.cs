// Stand-in for the vendor framework's Spin (a number box with up and down buttons): a WPF text box showing Value; a number typed
// in becomes the value.
using System;
namespace Hnc.Controls.Widgets
{
    public class Spin : Widget, INumberEditable
    {
        private readonly System.Windows.Controls.TextBox box = new System.Windows.Controls.TextBox();
        public Spin() : this(null) { }
        public Spin(Hnc.Controls.Engine engine) : base(engine)
        {
            Content = box;
            box.TextChanged += (sender, e) => { double typed; if (double.TryParse(box.Text, out typed) && typed != value) Value = typed; };
        }
        public event EventHandler Commanding;
        private double value;
        // The number shown; setting it to another number raises Commanding.
        public double Value { get { return value; } set { bool changed = this.value != value; this.value = value; if (box.Text != value.ToString()) box.Text = value.ToString(); if (changed && Commanding != null) Commanding(this, EventArgs.Empty); } }
        public double Cur { get { return Value; } set { Value = value; } }
        public double Min { get; set; }
        public double Max { get; set; }
        public Hnc.Controls.UnitType Unit { get; set; }
        public bool IsDontCare { get; set; }
        public double Increase { get; set; }
        public int Precision { get; set; }
        public double BaseUnit { get; set; }
        public double Ratio { get; set; } = 1;
    }
}
