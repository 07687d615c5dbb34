/*
 * Updater with no members of its own, so its behavior is inherited from HslUpdater.
 */
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using HslAppModule;
using Hsl.Updater;
using static Hsl.Define.HslDef;
using Hnc.Controls.AttrType;
using Hnc.Office.Dlg;


namespace Hsl.Updater.Media
{
    class MediaPrevUpdater : HslUpdater
    {
    }
}
