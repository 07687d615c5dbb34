/*
 * Declares an updater with no members of its own, so every behavior it shows is inherited from
 * HslUpdater.
 */
using System.Windows.Controls;

using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Native;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using static Hsl.Define.HslDef;
using Hsl.Updater;
using HslAppModule;
using HncParameterSetModule;

namespace Hsl.Updater.Format
{
    class FontParaDlgUpdater: HslUpdater
    {
    }
}
