// Stand-in for the vendor framework's ITextable (a widget showing a text).
namespace Hnc.Controls.Widgets
{
    public interface ITextable
    {
        string Text { get; set; }
    }
}
