/*
 * On every update, a Combo widget is reset to its first entry; other widgets are ignored.
 */
using Hnc.Controls.Widgets;
namespace Hsl.Updater.DicSearch
{
    class SearchWordUpdater : HslUpdater
    {
        protected override void OnUpdate(Widget widget, int flag)
        {
            if (!(widget is Combo))
            {
                return;
            }

            Combo combo = widget as Combo;
            if (combo == null)
            {
                return;
            }

            combo.SelectedIndex = 0;
        }
    }
}
