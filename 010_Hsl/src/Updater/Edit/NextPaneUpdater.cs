/*
 * Updater with no members of its own; all behaviour comes from HslUpdater.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;

namespace Hsl.Updater.Edit
{
    class NextPaneUpdater : HslUpdater
    {
    }
}
