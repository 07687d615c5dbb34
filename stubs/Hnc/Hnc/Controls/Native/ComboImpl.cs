// Stand-in for the vendor framework's ComboImpl: what a combo box is inside the WPF tree (here the Combo widget itself).
namespace Hnc.Controls.Native
{
    public interface ComboImpl
    {
        int SelectedIndex { get; set; }
    }
}
