/*
 * Has no members; HslUpdater supplies all of its behavior.
 */
using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    class ParagraphDownUpdater : HslUpdater
    {
    }
}
