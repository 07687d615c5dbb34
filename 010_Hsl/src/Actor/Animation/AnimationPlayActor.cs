/*
 * Refreshes the framework through HslApp.Framework.Update before the base execution of the action.
 */
using Hsl.Define;
using Hnc.Controls.Widgets;
using HncParameterSetModule;


namespace Hsl.Actor.Animation
{
    class AnimationPlayActor : HslActor
    {
        protected override bool OnExecute(HncParameterSet set)
        {
            HslApp.Framework.Update(-1,false);

            return base.OnExecute(set);
        }
    }
}
