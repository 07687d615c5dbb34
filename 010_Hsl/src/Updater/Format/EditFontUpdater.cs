/*
 * Declares an updater with no members of its own; HslUpdater supplies all behavior.
 */
using System.Windows.Controls;

using Hnc.Controls.Native;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using HslAppModule;
using Hsl.Updater;
using static Hnc.Controls.Util;
using Hnc.Controls;

namespace Hsl.Updater.Format
{
    class EditFontUpdater : HslUpdater
    {
    }
}
