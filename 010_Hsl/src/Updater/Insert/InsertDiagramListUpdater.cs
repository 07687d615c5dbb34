/*
 * Editable select list updater that never reports a selection, always returning -1.
 */
using Hnc.Controls.Widgets;

namespace Hsl.Updater.Insert
{
    class InsertDiagramListUpdater : HslSelectEditableUpdater
    {
        protected override int OnGetSelectedIndex(string id)
        {
            return -1;
        }
    }
}
