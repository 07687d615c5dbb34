/*
 * Color picker bound to no frame property; its OnRun only returns the base result unchanged.
 */
using Hnc.Controls;

namespace Hsl.Actor.SlideShow
{
    class InkColorActor : HslColorPickerActor
    {
        public InkColorActor()
            : base(Hsl.Define.HslDef.HslFrameProperty.HSL_PROPERTY_NONE)
        {
        }

        protected override bool OnRun(RunEventArgs args)
        {
            bool res = base.OnRun(args);
            return res;
        }
    }
}
