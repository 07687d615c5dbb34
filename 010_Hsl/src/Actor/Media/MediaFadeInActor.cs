/*
 * Number-editable actor that writes the entered value, narrowed from double to float, into item
 * 28672 of a SetId parameter set.
 */
using HncParameterSetModule;
using Hsl.Define;
using Hnc.Controls;
using Hnc.Controls.Widgets;

namespace Hsl.Actor.Media
{
    internal class MediaFadeInActor : HslNumberEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet set = new HncParameterSet(SetId);

            set.SetFloat(28672, 10, (float)value);

            return set;
        }
    }
}
