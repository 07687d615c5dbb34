/*
 * Converts a picked color into a hatch foreground color set. The converted color goes at key 40962
 * of a 32786 set. It then follows the same 40965, 40962 and 28672 nesting as the background color
 * actor, which uses key 40963 for the color instead.
 */
using Hnc.Controls.Widgets;
using Hnc.Office.Util;
using HncParameterSetModule;
using Hsl.Define;

namespace Hsl.Actor.Background
{
    class BackgroundHatchForegroundColorListActor : HslColorPickerActor
    {
        public BackgroundHatchForegroundColorListActor()
            : base(HslDef.HslFrameProperty.HSL_PROPERTY_NONE)
        {
        }

        /// <summary>
        /// A null color or a failed conversion yields null before any nesting is built.
        /// </summary>
        protected override HncParameterSet OnToParameterSet(ColorInfo colorInfo)
        {
            if (colorInfo == null)
            {
                return null;
            }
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

            HncParameterSet set4 = ParameterSetUtil.ToColorParameterSet(colorInfo);
            if (set4 == null)
            {
                return null;
            }
            set3.SetItemSet(40962, set4);
            // Every hatch actor here writes enum 4 at key 40962 of the 32788 set.
            set2.SetUInt(40962, (int)BaseType.BASE_TYPE_ENUM, 4);
            set2.SetItemSet(40965, set3);
            set1.SetItemSet(40962, set2);
            set.SetItemSet(28672, set1);
            return set;
        }
    }
}
