/*
 * Updater adding nothing to HslUpdater; the constructor does no work.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;

namespace Hsl.Updater.Tool
{
    class HIMKeyboardMakerDlgUpdater : HslUpdater
    {
        public HIMKeyboardMakerDlgUpdater()
        {

        }
    }

}
