/*
 * An empty updater type that inherits everything from HslUpdater unchanged.
 */
using HslAppModule;
using Hnc.Controls.Widgets;
using HncParameterSetModule;
using Hsl.Updater;

namespace Hsl.Updater.Background
{
    class BackgroundHatchForegroundAlphaUpdater : HslUpdater
    {
    }
}
