/*
 * An updater with an empty body, so it behaves exactly like HslUpdater.
 */
using Hnc.Controls.Widgets;

namespace Hsl.Updater.Background
{
    class BackgroundImageStretchWidgetSetUpdater : HslUpdater
    {
    }
}
