/*
 * Updater adding nothing to HslUpdater; the constructor does no work.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;

namespace Hsl.Updater.Table
{
    class CtrlUpShortcutUpdater : HslUpdater
    {
        public CtrlUpShortcutUpdater()
        {

        }
    }
}
