/*
 * Reuses the clipart dialog updater's visibility rules unchanged for the background fill command.
 */
using Hnc.Controls.Widgets;
using Hsl.Updater.Insert;

namespace Hsl.Updater.Background
{
    class BackgroundFillInsertClipartDlgUpdater : InsertClipartDlgUpdater
    {

    }
}
