/*
 * Converts an edited percentage into a solid background set. value/100 is stored as a float at key
 * 40961 of a 32783 set, so 30 becomes 0.3. That set is nested at key 40963 of a 32788 set carrying
 * enum 1, then a 32804 set, then key 28672 of the SetId set.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using HslAppModule;
using HncParameterSetModule;
using Hsl.Define;
using Hnc.Office.Util;


namespace Hsl.Actor.Background
{
    class BackgroundSolidBrushActor : HslNumberEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet paramSet = new HncParameterSet(SetId);

            HncParameterSet paramSetBackgroundW = new HncParameterSet(32783);
            
            paramSetBackgroundW.SetFloat(40961, (int)(BaseType.BASE_TYPE_FLOAT), (float)(value / 100.0));

            HncParameterSet paramSetBgType = new HncParameterSet(32788);

            paramSetBgType.SetItemSet(40963, paramSetBackgroundW);

            paramSetBgType.SetUInt(40962, (int)(BaseType.BASE_TYPE_ENUM), 1);

            HncParameterSet paramSetContainerBg = new HncParameterSet(32804);
            paramSetContainerBg.SetItemSet(40962, paramSetBgType);

            paramSet.SetItemSet(28672, paramSetContainerBg);

            return paramSet;
        }
    }
}
