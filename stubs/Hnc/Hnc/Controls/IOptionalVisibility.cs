// Stand-in for the vendor framework's IOptionalVisibility (an updater that decides whether its widget is shown).
using Hnc.Controls.Widgets;

namespace Hnc.Controls
{
    public interface IOptionalVisibility
    {
        bool IsVisible(Widget widget);
    }
}
