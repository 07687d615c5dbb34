using HncParameterSetModule;

namespace Hsl.Actor.Shape
{
    /// <summary>
    /// Header buttons of an effect zone: the set for the clicked button's id is built by
    /// GetParameterSet and run with the action; without a set the action runs alone.
    /// </summary>
    internal abstract class ShapeEffectZoneHeaderActor : HslFrameActor
    {
        protected abstract HncParameterSet GetParameterSet(string id);

        protected override bool OnRun(Hnc.Controls.RunEventArgs args)
        {
            Hnc.Controls.Widgets.Button button = args.Sender as Hnc.Controls.Widgets.Button;
            if (button == null)
                return false;
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;

            HncParameterSet set = GetParameterSet(button.Id);
            if (set == null)
                return frame.ExecuteAction(ActionId);
            bool result = frame.ExecuteSetAction(ActionId, set);
            set.Dispose();
            return result;
        }
    }
}
