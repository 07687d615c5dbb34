/*
 * Declares a checkable updater with no members; HslCheckableUpdater supplies all its behavior.
 */
using Hsl.Updater;
using HncParameterSetModule;
using Hnc.Controls.Widgets;
using HslAppModule;
using Hnc.Controls;
using Hnc.Controls.Views;

namespace Hsl.Updater.Edit
{
    class CopyPropertySingleUpdater : HslCheckableUpdater
    {
    }
}
