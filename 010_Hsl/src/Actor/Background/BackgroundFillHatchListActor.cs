/*
 * Nests the hatch pattern chosen from the PATTERNS list into the container-background structure.
 * The pattern goes under key 40962 of a 32804 set, which goes under key 28672 of the SetId set.
 */
using Hnc.Controls;
using Hsl.Actor.Shape;
using Hnc.Controls.Widgets;
using HncParameterSetModule;
using HslAppModule;
using Hnc.Office.Util;
using Hsl.Define;

namespace Hsl.Actor.Background
{
    class BackgroundFillHatchListActor : FillHatchListActor
    {
        public BackgroundFillHatchListActor()
        {
            // Repeats the PATTERNS value that the FillHatchListActor constructor already assigned.
            this.ParameterType = HslAppModule.ParameterType.PATTERNS;
        }

        protected override HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            HncParameterSet paramSetContainerBg = new HncParameterSet(SetId);
            if (paramSetContainerBg == null)
            {
                return null;
            }

            HncParameterSet paramSetBgType = new HncParameterSet(32804);
            if (paramSetBgType == null)
            {
                return null;
            }

            // The base lookup returns the PATTERNS entry for these indices, or null when the frame
            // or UI helper is missing.
            HncParameterSet paramSetBack = base.OnGetParameterSet(groupIndex, itemIndex);

            paramSetBgType.SetItemSet(40962, paramSetBack);
            paramSetContainerBg.SetItemSet(28672, paramSetBgType);

            return paramSetContainerBg;
        }
    }
}
