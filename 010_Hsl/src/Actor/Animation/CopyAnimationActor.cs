using Hnc.Controls;

namespace Hsl.Actor.Animation
{
    internal class CopyAnimationActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;

            // Continue runs use 34361 for this run only; other runs use the actor's own action.
            int actionId = ActionId;
            if (args.CommandType == CommandType.Continue)
                actionId = 34361;

            return frame.ExecuteAction(actionId);
        }
    }
}
