/*
 * Sets a launcher widget's visibility through NetfficeUtil.IsVisibleDramezaSpace. On each update
 * it enables the widget only while the current frame's launcher is not loading an app.
 */
using System.Windows.Controls;

using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;
using HncOfficeModule;
using Hnc.Office.Util;

namespace Hsl.Updater.Launcher
{
    class LauncherNetfficeSaveUpdater : LauncherBaseUpdater
    {
        /// <summary>
        /// Writes IsEnabled directly and doesn't call base.OnUpdate, so the state follows
        /// IsAppLoading alone; for example, IsAppLoading true gives a disabled widget.
        /// </summary>
        protected override void OnUpdate(Widget widget, int flag)
        {
            bool enable = true;
            if (HslApp.FrameManager.CurrentFrame.Launcher.IsAppLoading)
            {
                enable = false;
            }

            widget.IsEnabled = enable;
        }
        
        protected override void OnVisible(Widget widget)
        {
            base.OnVisible(widget);

            widget.Visibility = NetfficeUtil.IsVisibleDramezaSpace(widget.Engine.Framework) ? Visibility.Visible : Visibility.Collapsed;
        }
    }
}
