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
            // This assigns ActionId permanently, so every later run uses 0x80c2, not only menu
            // runs.
            if (args.CommandType == CommandType.Menu)
            {
                base.ActionId = 0x80c2;
            }
            return current.ExecuteAction((int) this.ActionId);
        }
    }
}
