/*
 * Sets this button's visibility in three cases. It is Visibility.Hide under the "TFOffice" option,
 * Visibility.False when the directory from HslBasePath.GetFilePath(13) is missing, and
 * Visibility.Hide when that directory exists.
 */
using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[34151]
    /// 슬라이드 디자인 버튼
    /// </summary>
    class SlideThemeDesignButtonAddinUpdater : HslUpdater
    {
        protected override void OnVisible(Widget widget)
        {
            if (widget != null)
            {
                if (widget.Engine.Framework.IsOption("TFOffice"))
                {
                    widget.Visibility = Hnc.Controls.AttrType.Visibility.Hide;
                    return;
                }
            }
            string userThemePath = HslAppModule.HslBasePath.GetFilePath(13);
            if (!System.IO.Directory.Exists(userThemePath))
            {
                widget.Visibility = Hnc.Controls.AttrType.Visibility.False;
                return;
            }

            // Both the option result and the directory result are the reverse of those in
            // SlideThemeDesignButtonUpdater.
            widget.Visibility = Hnc.Controls.AttrType.Visibility.Hide;
        }
    }
}
