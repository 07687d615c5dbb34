/*
 * Controls the slide design button. It is enabled only if base.OnIsEnabled passes, a frame exists
 * and the frame reports action 34151 enabled. It reports "SlideThemeDesignButton" as its DRM
 * command name. OnVisible picks the visibility from the "TFOffice" option and from whether a
 * directory exists.
 */
using System;
using Hnc.Controls.Widgets;
using Hnc.Controls.Panels;
using Hnc.Controls.AttrType;
using HslAppModule;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[34151]
    /// 슬라이드 디자인 버튼
    /// </summary>
    class SlideThemeDesignButtonUpdater : HslUpdater
    {
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled())
                return false;

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;

            return frame.IsEnabledAction(34151, true);
        }

        protected override String GetDRMCommandName()
        {
            return "SlideThemeDesignButton";
        }

        protected override void OnVisible(Widget widget)
        {
            if (widget != null)
            {
                if (widget.Engine.Framework.IsOption("TFOffice"))
                {
                    widget.Visibility = Visibility.False;
                    return;
                }
            }

            String userThemePath = HslAppModule.HslBasePath.GetFilePath(13);
            // A missing directory from GetFilePath(13) gives Visibility.Hide. An existing
            // directory, like the option case, gives Visibility.False.
            if (!System.IO.Directory.Exists(userThemePath))
            {
                widget.Visibility = Visibility.Hide;
                return;
            }

            widget.Visibility = Visibility.False;
        }
    }
}
