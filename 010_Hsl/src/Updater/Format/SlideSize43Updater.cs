/*
 * Reports the check state of the 4:3 slide size option by asking the current frame whether the
 * SlideSize43 action is checked.
 */
namespace Hsl.Updater.Format
{
    //======================================================================
    // 4:3: 
    //======================================================================
    internal class SlideSize43Updater : HslCheckableUpdater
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

            return frame.IsCheckedAction((int)ActionList.SlideSize43);
        }
    }
}
