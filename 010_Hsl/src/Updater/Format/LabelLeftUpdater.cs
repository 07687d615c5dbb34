/*
 * Updates the slide-direction controls from the current frame: one button's enabled state follows
 * the right-to-left slide action, and two check items reflect whether the vertical or the
 * horizontal timeline action is checked, each reporting false when no frame exists.
 */
using System.Windows.Controls;

using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Native;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using static Hsl.Define.HslDef;
using Hsl.Updater;
using HslAppModule;
using HncParameterSetModule;


namespace Hsl.Updater.Format
{
    class SlideDirectionButtonUpdater : HslUpdater
    {

        protected override bool OnIsEnabled()
        {
            // The base enable check runs first; the frame's action state is consulted only when it
            // passes.
            if (!base.OnIsEnabled())
            {
                return false;
            }

            HslFrame _frame = HslApp.Instance.Current;
            if (_frame == null)
            {
                return false;
            }

            return _frame.IsEnabledAction(HslActionId.ID_APP_SLIDE_RTOL, true);
        }

        /// <summary>
        /// Names this command "SlideDirectionButton" for the base class's GetDRMCommandName query.
        /// </summary>
        protected override string GetDRMCommandName()
        {
            return "SlideDirectionButton";
        }
   
    }

   
    class SlideDirectionVertUpdater : HslCheckableUpdater
    {
        protected override bool OnIsChecked()
        {
            HslFrame _frame = HslApp.Instance.Current;
            if (_frame == null)
            {
                return false;
            }

            // The checked state mirrors the frame's vertical timeline action.
            return _frame.IsCheckedAction(HslActionId.ID_APP_SLIDE_VERTICALTIMELINE);
        }
    }

    class SlideDirectionHorizUpdater : HslCheckableUpdater
    {
        protected override bool OnIsChecked()
        {
            HslFrame _frame = HslApp.Instance.Current;
            if (_frame == null)
            {
                return false;
            }

            return _frame.IsCheckedAction(HslActionId.ID_APP_SLIDE_HORIZONTALTIMELINE);
        }
       
    }

}
