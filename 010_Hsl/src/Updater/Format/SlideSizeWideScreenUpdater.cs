/*
 * Reports the check state of the wide-screen slide size option by asking the current frame whether
 * the SlideSizeWideScreen action is checked.
 */
namespace Hsl.Updater.Format
{
    //======================================================================
    // 宽屏: 
    //======================================================================
    internal class SlideSizeWideScreenUpdater : HslCheckableUpdater
    {
        //------------------------------------------------------------
        // OnIsChecked: 判断控件是否选中。
        //------------------------------------------------------------
        protected override bool OnIsChecked()
        {
            HslFrame frame = HslApp.Instance.Current;
            // With no current frame the option shows as unchecked.
            if (null == frame)
                return false;

            return frame.IsCheckedAction((int)ActionList.SlideSizeWideScreen);
        }
    }
}
