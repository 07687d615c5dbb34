/*
 * Reads a number from the sending control, stores it as a float inside a nested parameter set
 * under item 0xa00c, and runs the actor's action on the current frame with it. Missing args or no
 * current frame returns false before anything is built.
 */
namespace Hsl.Actor.Chart
{
    using global::HncParameterSetModule;
    using Hnc.Controls;
    using Hnc.Controls.Widgets;
    using Hsl;
    using System;

    internal class Chart3DRotationYActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            if (args == null)
            {
                return false;
            }
            HslFrame current = HslApp.Instance.Current;
            if (current == null)
            {
                return false;
            }
            INumberEditable sender = args.Sender as INumberEditable;
            // Stays 0 when the sender is not INumberEditable, so the action still runs with 0
            // instead of failing.
            float v = 0f;
            if (sender != null)
            {
                v = Convert.ToSingle(sender.Value);
            }
            HncParameterSet set = new HncParameterSet(SetId);
            HncParameterSet subSet = new HncParameterSet(0xa00c);
            subSet.SetFloat(0xa006, 10, v);
            set.SetItemSet(0xa00c, subSet);
            bool f = current.ExecuteSetAction((int) this.ActionId, set);
            // Both sets are disposed only after the action returns, since the action reads them.
            subSet.Dispose();
            set.Dispose();
            return f;
        }
    }
}
