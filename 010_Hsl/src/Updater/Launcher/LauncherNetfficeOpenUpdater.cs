using Talretec.Controls;
using Talretec.Controls.AttrType;
using Talretec.Controls.Widgets;
using Talretec.Controls.Graphics;
using Talretec.Controls.Graphics.Themes;
using TalretecOfficeModule;
using Talretec.Office.Util;

namespace Hsl.Updater.Launcher
{
    /// <summary>
    /// Shows the open command only when NetfficeUtil reports the space as visible for this
    /// framework.
    /// </summary>
    class LauncherNetfficeOpenUpdater : LauncherBaseUpdater
    {
        protected override void OnVisible(Widget widget)
        {
            base.OnVisible(widget);

            widget.Visibility = NetfficeUtil.IsVisibleDramezaSpace(widget.Engine.Framework) ? Visibility.Visible : Visibility.Collapsed;
        }
    }
}
