/*
 * Fills a dictionary selection Combo through DicCtrl.InitDicListCombo only while it has no items,
 * so later updates leave existing entries alone.
 */
using Hnc.Office.Controls.Widgets;
using Hnc.Controls.Widgets;
namespace Hsl.Updater.DicSearch
{
    class SelectDicUpdater : HslUpdater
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

            if (0 == combo.ItemsCount)
            {
                DicCtrl.InitDicListCombo(combo);
            }

        }
    }
}
