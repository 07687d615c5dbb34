// Stand-in for the vendor framework's ColorButton (a button showing the chosen colour).
namespace Hnc.Controls.Widgets
{
    public class ColorButton : Button
    {
        public ColorButton() { }
        public ColorButton(Hnc.Controls.Engine engine) : base(engine) { }
        public uint Color { get; set; }
        // The colour shown, as a colour picker entry.
        public ColorInfo ColorInfo { get; set; } = new ColorInfo();
        public bool IsEventLock { get; set; }
    }
}
