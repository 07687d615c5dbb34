/*
 * Steps the translate manager back to its previous history entry. When the sender is a Button, the
 * button is enabled if that call returns true and disabled otherwise.
 */
using Hnc.Controls;
using Hsl.Actor.Tool;
using HncOfficeModule;
using HncParameterSetModule;
using Hnc.Controls.Native;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;

namespace Hsl.Actor.Translate
{
    class TranslateWSPreviousHistoryActor : HslFrameActor
    {
        #region Protected Method
        protected override bool OnRun(RunEventArgs args)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;

            if (frame.FrameProxy.GetTranslateManager() == null)
                return false;

            // The history call is made only for a Button sender. Other senders change nothing, and
            // the method still returns true.
            var button = args.Sender as Button;
            if (button != null)
            {
                if (frame.FrameProxy.GetTranslateManager().OnTranslatePreviousHistory())
                    button.IsEnabled = true;
                else
                    button.IsEnabled = false;
            }
            return true;
        }
        #endregion
    }
}
