// Stand-in for the vendor framework's INumberEditable (a widget holding a number).
namespace Hnc.Controls.Widgets
{
    public interface INumberEditable
    {
        double Value { get; set; }
        bool IsEnabled { get; set; }
        bool IsDontCare { get; set; }
    }
}
