/*
 * An updater with an empty body, so it behaves exactly like HslUpdater.
 */
using Hnc.Controls.Widgets;
using HncParameterSetModule;

namespace Hsl.Updater.Background
{
    class BackgroundFillImageTransparencyUpdater : HslUpdater
    {

    }
}
