/*
 * Enables the slide size button only when the base updater allows it and the current frame has the
 * page setup dialog action enabled. It also reports a fixed DRM command name for the button.
 */
namespace Hsl.Updater.Format
{
    //======================================================================
    // 幻灯片尺寸的按钮的更新器:
    //======================================================================
    internal class SlideSizeButtonUpdater : HslUpdater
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
            if (null == frame)
                return false;

            // With no current frame the button is disabled.
            return frame.IsEnabledAction((int)ActionList.ViewPageSetDlg);
        }

        //------------------------------------------------------------
        // GetDRMCommandName: 
        //------------------------------------------------------------
        protected override string GetDRMCommandName()
        {
            return "SlideSizeButton";
        }
    }
}
