using System.Windows;

using Talretec.Controls;
using Talretec.Controls.AttrType;
using Talretec.Controls.Widgets;
using Talretec.Controls.Graphics;
using Talretec.Controls.Structs;
using Talretec.Controls.Widgets.Ribbon;

using HslAppModule;

namespace Hsl.Updater.StatusBar
{
    /// <summary>
    /// Checked state of the toggle for the zoom-percent button.
    /// </summary>
    class StatusBarZoomInOutMenuUpdater : HslCheckableUpdater
    {

        protected override bool OnIsChecked()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }


            return frame.StatusBarState.IsStatusBarZoomInOutMenu;
        }
    }
}
