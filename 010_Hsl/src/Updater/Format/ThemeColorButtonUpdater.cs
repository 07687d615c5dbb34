/*
 * Enables the theme colour button only when the base updater allows it and the current frame has
 * the ThemeColorDlg action enabled. It also reports a fixed DRM command name for the button.
 */
namespace Hsl.Updater.Format
{
    //======================================================================
    // 主题配色的按钮的更新器：
    //======================================================================
    internal class ThemeColorButtonUpdater : HslUpdater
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

            return frame.IsEnabledAction((int)ActionList.ThemeColorDlg);
        }

        //------------------------------------------------------------
        // GetDRMCommandName: 
        //------------------------------------------------------------
        protected override string GetDRMCommandName()
        {
            return "ThemeColorButton";
        }
    }
}
