/*
 * Converts the edited number into a gradient background set. The value is stored as a float at key
 * 40962 of a 32785 set. That set is nested under a 32788 set carrying enum 2, then a 32804 set,
 * then key 28672 of the SetId set.
 */
using HncParameterSetModule;
using Hsl.Define;

namespace Hsl.Actor.Background
{
    class BackgroundGradientBrushAngleActor : HslNumberEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet paramSet = new HncParameterSet(SetId);

            HncParameterSet paramSetBackgroundW = new HncParameterSet(32785);

            // The value is stored unscaled, unlike the alpha and solid actors, which divide by
            // 100.
            paramSetBackgroundW.SetFloat(40962, (int)(BaseType.BASE_TYPE_FLOAT), (float)(value));

            HncParameterSet paramSetBgType = new HncParameterSet(32788);

            paramSetBgType.SetItemSet(40964, paramSetBackgroundW);

            paramSetBgType.SetUInt(40962, (int)(BaseType.BASE_TYPE_ENUM), 2);

            HncParameterSet paramSetContainerBg = new HncParameterSet(32804);
            paramSetContainerBg.SetItemSet(40962, paramSetBgType);

            paramSet.SetItemSet(28672, paramSetContainerBg);

            return paramSet;
        }
    }
}
