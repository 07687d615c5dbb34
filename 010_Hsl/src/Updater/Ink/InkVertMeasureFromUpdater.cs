/*
 * Makes sure a combo box shows a choice: when an update finds nothing selected, the first item is
 * selected, and any other widget type is ignored.
 */
using System.Windows;
using System.Windows.Controls;

using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;

using HslAppModule;
using HncParameterSetModule;
using Hnc.Office.Util;


namespace Hsl.Updater.Ink
{
    class InkVertMeasureFromUpdater : HslUpdater
    {
        protected override void OnUpdate(Widget widget, int flag)
        {
            Combo combo = widget as Combo;
            if (combo == null)
            {
                return;
            }


            // SelectedIndex -1 means no selection, and any other index is left alone, so the
            // user's pick survives repeated updates.
            if (combo.SelectedIndex == -1)
            {
                combo.SelectedIndex = 0;
            }
        }
    }
}
