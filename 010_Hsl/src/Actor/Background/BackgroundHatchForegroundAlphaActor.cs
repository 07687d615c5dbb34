/*
 * Writes an edited percentage as the hatch foreground alpha. value/100 is stored as a float at key
 * 40964 of a 32786 set, so 40 becomes 0.4. It differs from the background alpha actor only in that
 * key.
 */
using HncParameterSetModule;
using Hsl.Define;
using System;

namespace Hsl.Actor.Background
{
    class BackgroundHatchForegroundAlphaActor : HslNumberEditableActor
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

            set3.SetFloat(40964, 10, Convert.ToSingle(value / 100));
            // The remaining nesting matches the other hatch actors: key 40965 of a 32788 set with
            // enum 4, key 40962 of a 32804 set, and key 28672 of the SetId set.
            set2.SetItemSet(40965, set3);
            set2.SetUInt(40962, (int)BaseType.BASE_TYPE_ENUM, 4);
            set1.SetItemSet(40962, set2);
            set.SetItemSet(28672, set1);
            return set;
        }
    }
}
