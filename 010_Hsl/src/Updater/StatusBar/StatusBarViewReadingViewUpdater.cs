using Hsl.UpdaterModule;
using Hsl.Updater;
using Talretec.Controls.Widgets;
using HslAppModule;

namespace Hsl.Updater.StatusBar
{
    /// <summary>
    /// Adds nothing to StatusBarViewModeUpdater; all behaviour is inherited.
    /// </summary>
    class StatusBarViewReadingViewUpdater : StatusBarViewModeUpdater
    {
    }
}
