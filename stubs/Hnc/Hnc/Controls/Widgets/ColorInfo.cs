// Stand-in for the vendor framework's ColorInfo (a colour of a colour button).
namespace Hnc.Controls.Widgets
{
    public class ColorInfo
    {
        public System.Windows.Media.Color ArgbValue { get; set; }
        public ColorInfo() { }
        public ColorInfo(System.Windows.Media.Color color, object scheme, object tint, object shade) { ArgbValue = color; }
    }
}
