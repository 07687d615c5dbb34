namespace Hsl.Controls.Widget
{
    /// <summary> A user tab stop on the ruler. </summary>
    public class HslUserTab
    {
        public UserTabType Type { get; set; }
        public double Position { get; set; }
    }
}
