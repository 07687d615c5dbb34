// Stand-in for the vendor framework's ISelectEditable (a widget with a selected index).
namespace Hnc.Controls.Widgets
{
    public interface ISelectEditable
    {
        int SelectedIndex { get; set; }
    }
}
