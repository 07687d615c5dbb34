/*
 * Adds no members, so HslUpdater supplies all of its behavior.
 */
using Hnc.Controls.Widgets;
using HslAppModule;

namespace Hsl.Updater.Edit
{
    class SectionRenameDlgUpdater : HslUpdater
    {
    }
}
