/*
 * Declares an updater with no members of its own; HslUpdater supplies all behavior.
 */
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using static Hsl.Define.HslDef;
using HslAppModule;
using Hsl.Updater;

namespace Hsl.Updater.Format
{
    class ApplyThemeSelectPageUpdater : HslUpdater
    {
    }
}
