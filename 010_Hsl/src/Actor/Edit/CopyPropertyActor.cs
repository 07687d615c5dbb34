namespace Hsl.Actor.Edit
{
    using global::HncParameterSetModule;
    using Hnc.Controls;
    using Hsl;

    /// <summary>
    /// Runs the actor's action in the current frame, but switches to 0x80c2 when it is run from a
    /// menu.
    /// </summary>
    internal class CopyPropertyActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            HslFrame current = HslApp.Instance.Current;
            if (current == null)
            {
                return false;
            }
            // Menu runs use 0x80c2 for this run only; other runs use the actor's own action.
            int actionId = (int) this.ActionId;
            if (args.CommandType == CommandType.Menu)
            {
                actionId = 0x80c2;
            }
            return current.ExecuteAction(actionId);
        }
    }
}
