/*
 * Runs the actor's action on the current frame with a new parameter set whose item 28694 is 0 when
 * the sending checkable control is checked and 1 when it is not. A missing args, frame or
 * checkable sender returns false.
 */
using HncParameterSetModule;
using Hsl.Define;
using Hnc.Controls;

namespace Hsl.Actor.Animation
{
    internal class AnimationOptionPathRotationActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            if (args == null)
                return false;

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;

            IHncCheckable checkable = args.Sender as IHncCheckable;
            if (checkable == null)
                return false;

            HncParameterSet set = new HncParameterSet(12332);
            set.SetUInt(28694, 6, (checkable.IsChecked.Value ? (uint)0 : (uint)1));
            bool retValue = frame.ExecuteSetAction(ActionId, set);

            set.Dispose();
            set = null;

            return retValue;
        }
    }
}
