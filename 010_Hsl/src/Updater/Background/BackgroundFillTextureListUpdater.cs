/*
 * Keeps the shape texture list behaviour unchanged, so no texture is shown as selected.
 */
using Hnc.Controls.Widgets;

namespace Hsl.Updater.Background
{
    class BackgroundFillTextureListUpdater : Shape.FillTextureListUpdater
    {
    }

}
