/*
 * After the base visibility step, shows or hides the launcher widget by
 * NetfficeUtil.IsVisibleDramezaSpace for the widget's framework; enablement comes from the base
 * launcher rules.
 */
using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;
using HncOfficeModule;
using Hnc.Office.Util;

namespace Hsl.Updater.Launcher
{
    class LauncherNetfficeOpenUpdater : LauncherBaseUpdater
    {
        protected override void OnVisible(Widget widget)
        {
            base.OnVisible(widget);

            widget.Visibility = NetfficeUtil.IsVisibleDramezaSpace(widget.Engine.Framework) ? Visibility.Visible : Visibility.Collapsed;
        }
    }
}
