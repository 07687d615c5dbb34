using Hsl.Define;
using Talretec.Controls.Widgets;
using TalretecParameterSetModule;


namespace Hsl.Actor.Animation
{
    class AnimationPlayActor : HslActor
    {
        /// <summary>
        /// Runs a full framework update before playing, so playback starts from the current state.
        /// </summary>
        protected override bool OnExecute(TalretecParameterSet set)
        {
            HslApp.Framework.Update(-1,false);

            return base.OnExecute(set);
        }
    }
}
