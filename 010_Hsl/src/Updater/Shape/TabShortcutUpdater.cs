/*
 * Declares two updaters, TabShortcutUpdater and ShiftTabShortcutUpdater, each adding only an empty
 * constructor to HslUpdater.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;

namespace Hsl.Updater.Shape
{
    class TabShortcutUpdater : HslUpdater
    {
        public TabShortcutUpdater()
        {
            
        }
    }

    class ShiftTabShortcutUpdater : HslUpdater
    {
        public ShiftTabShortcutUpdater()
        {

        }
    }
}
