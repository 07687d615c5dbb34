/*
 * Declares a status bar view-mode updater with no members of its own; StatusBarViewModeUpdater
 * supplies all behavior.
 */
using Hsl.Updater;
using Hnc.Controls.Widgets;
using HslAppModule;

namespace Hsl.Updater.StatusBar
{
    class StatusBarViewReadingViewUpdater : StatusBarViewModeUpdater
    {
    }
}
