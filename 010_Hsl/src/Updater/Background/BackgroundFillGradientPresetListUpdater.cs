/*
 * Reports no selection for the gradient preset list, because OnGetSelectedIndex returns -1 for
 * every id.
 */
using Hnc.Controls.Widgets;
using Hsl.Updater;

namespace Hsl.Updater.Background
{
    class BackgroundFillGradientPresetListUpdater : HslSelectEditableUpdater
    {
        protected override int OnGetSelectedIndex(string id)
        {
            return -1;
        }
    }
}
