/*
 * Reuses the text style gallery for wordshop items, but reports no selection instead of the
 * current text style index.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hsl.Updater.Shape;

namespace Hsl.Updater.Insert
{
    class InsertWordshopListUpdater : TextStyleListUpdater
    {
        protected override int OnGetSelectedIndex(string id)
        {
            return -1;
        }
    }
}
