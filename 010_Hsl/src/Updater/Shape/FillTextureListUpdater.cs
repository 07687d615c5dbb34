/*
 * Texture lists get no selection, because OnGetSelectedIndex returns -1 for every id.
 */
using Hnc.Controls.Widgets;
using Hsl.Updater;

namespace Hsl.Updater.Shape
{
    class FillTextureListUpdater : HslSelectEditableUpdater
    {
        protected override int OnGetSelectedIndex(string id)
        {
            return -1;
        }
    }
}
