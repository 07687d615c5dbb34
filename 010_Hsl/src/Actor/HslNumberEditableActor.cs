/*
 * Base class for actors driven by a numeric widget. OnRun reads the widget's Value, asks the
 * subclass for a parameter set and runs the frame action with it. It also brackets the action in a
 * continuous action. A preview command opens one if none is open and then calls PauseRecord(true).
 * Any other command first calls PauseRecord(false) on an open one and then ends it.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using HncParameterSetModule;

namespace Hsl.Actor
{
    abstract class HslNumberEditableActor : HslFrameActor
    {
        protected HslNumberEditableActor()
        {
        }

        protected abstract HncParameterSet OnGetParameterSet(double value);

        protected override bool OnRun(RunEventArgs args)
        {
            if (!HslActorExcutable.IsRealExcutive(args, ActionId))
            {
                return false;
            }

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            INumberEditable numberEditable = args.Sender as INumberEditable;
            if (numberEditable == null)
            {
                return false;
            }

            // bStartAction remembers whether this call opened the continuous action, so only that
            // call calls PauseRecord(true) afterwards.
            bool isPrevious = CommandTypeUtil.IsPrevious(args.CommandType);
            bool bStartAction = false;
            if (isPrevious)
            {
                if (!frame.IsStartContinuousAction)
                {
                    frame.StartContinuousAction();
                    bStartAction = true;
                }
            }
            else
            {
                // For a non-preview command inside an open continuous action, PauseRecord(false)
                // runs before executing. This reverses the PauseRecord(true) left by the preview
                // that opened it.
                if (frame.IsStartContinuousAction && frame.GetMarker()!= null)
                {
                    frame.GetMarker().PauseRecord(false);
                }
            }

            double value = numberEditable.Value;
            // A null set runs the action with no parameters. A non-null set is disposed right
            // after execution, so subclasses must return a new set on each call.
            HncParameterSet set = OnGetParameterSet(value);
            if (set == null)
            {
                frame.ExecuteAction(ActionId);
            }
            else
            {
                frame.ExecuteSetAction(ActionId, set);
                set.Dispose();
                set = null;
            }

            if (isPrevious)
            {
                if (bStartAction && frame.GetMarker() != null)
                {
                    frame.GetMarker().PauseRecord(true);
                }
            }
            else
            {
                // EndContinuousAction runs on every non-preview command, whether or not a
                // continuous action was opened.
                frame.EndContinuousAction();
            }

            // Returns true whatever the action itself returned.
            return true;
        }
    }
}
