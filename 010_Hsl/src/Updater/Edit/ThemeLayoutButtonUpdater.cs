/*
 * Enables this button only when base.OnIsEnabled passes, a current frame exists and the frame
 * reports action 34153 enabled; its DRM command name is "ThemeLayoutButton".
 */
using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[34153]
    /// 슬라이드 디자인 버튼
    /// </summary>
    class ThemeLayoutButtonUpdater : HslUpdater
    {
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled())
                return false;

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;

            return frame.IsEnabledAction(34153, true);
        }

        protected override string GetDRMCommandName()
        {
            return "ThemeLayoutButton";
        }
    }
}
