/*
 * Declares an updater with no members of its own; HslUpdater supplies all behavior.
 */
using System.Windows;
using System.Windows.Controls;

using Hnc.Controls.Native;
using Hnc.Controls.Widgets;

using static Hsl.Define.HslDef;
using Hsl.Updater;
using HslAppModule; 

namespace Hsl.Updater.Format
{
    class CreateThemeFontDlgUpdater : HslUpdater
    {
    }
}
