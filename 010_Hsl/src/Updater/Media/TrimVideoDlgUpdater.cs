/*
 * Declares an updater with no members, so HslUpdater alone decides its state.
 */
using Hsl.Updater;
using Hnc.Controls.Widgets;
using HslAppModule;
using System.Windows;
using Hnc.Controls.Views;

namespace Hsl.Updater.Media
{
    class TrimVideoDlgUpdater : HslUpdater
    {
    }
}
