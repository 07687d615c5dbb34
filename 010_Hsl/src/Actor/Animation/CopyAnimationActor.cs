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

            // A Continue command overwrites ActionId with 34361 before the action runs.
            if (args.CommandType == CommandType.Continue)
                ActionId = 34361;

            return frame.ExecuteAction(ActionId);
        }
    }
}
