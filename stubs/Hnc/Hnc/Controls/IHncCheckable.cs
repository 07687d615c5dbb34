// Stand-in for the vendor framework's IHncCheckable: a widget with a check state.
namespace Hnc.Controls
{
    public interface IHncCheckable
    {
        bool? IsChecked { get; }
    }
}
