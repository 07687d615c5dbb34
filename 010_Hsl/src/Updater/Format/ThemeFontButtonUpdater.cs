/*
 * Enables the theme font button only when the base updater allows it and the current frame has the
 * ThemeFontDlg action enabled. It also reports a fixed DRM command name for the button.
 */
namespace Hsl.Updater.Format
{
    //======================================================================
    // 主题字体的按钮更新器:
    //======================================================================
    internal class ThemeFontButtonUpdater : HslUpdater
    {
        //------------------------------------------------------------
        // OnIsEnabled:
        //------------------------------------------------------------
        protected override bool OnIsEnabled()
        {
            // The base check runs first; if it fails, the frame is not consulted at all.
            if (!base.OnIsEnabled())
                return false;

            HslFrame frame = HslApp.Instance.Current;
            // With no current frame the button is disabled.
            if (null == frame)
                return false;

            return frame.IsEnabledAction((int)ActionList.ThemeFontDlg);
        }

        //------------------------------------------------------------
        // GetDRMCommandName: 
        //------------------------------------------------------------
        protected override string GetDRMCommandName()
        {
            return "ThemeFontButton";
        }
    }
}
