/*
 * Writes an edited percentage as the hatch background alpha. value/100 is stored as a float at key
 * 40965 of a 32786 set, so 75 becomes 0.75. That set goes under key 40965 of a 32788 set carrying
 * enum 4, then a 32804 set, then key 28672 of the SetId set.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using HncParameterSetModule;
using Hsl.Define;
using System;

namespace Hsl.Actor.Background
{
    class BackgroundHatchBackgroundAlphaActor : HslNumberEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(double value)
        {
             
            HncParameterSet set = new HncParameterSet(SetId);
            if (set == null)
            {
                return null;
            }

            HncParameterSet set1 = new HncParameterSet(32804);
            if (set1 == null)
            {
                return null;
            }

            HncParameterSet set2 = new HncParameterSet(32788);
            if (set2 == null)
            {
                return null;
            }

            HncParameterSet set3 = new HncParameterSet(32786);
            if (set3 == null)
            {
                return null;
            }

            // Type code 10 is passed as a literal here. The foreground alpha actor passes the same
            // code at key 40964.
            set3.SetFloat(40965, 10, Convert.ToSingle(value / 100));
            set2.SetItemSet(40965, set3);
            set2.SetUInt(40962, (int)BaseType.BASE_TYPE_ENUM, 4);
            set1.SetItemSet(40962, set2);
            set.SetItemSet(28672, set1);
            return set;
        }
    }
}
