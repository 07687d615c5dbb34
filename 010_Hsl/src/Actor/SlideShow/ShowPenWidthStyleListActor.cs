/*
 * Maps a pen width list item to a width in points, converts it to logical units and sends it as a
 * float.
 */
using HncParameterSetModule;
using Hnc.Office.Util;
using Hsl.Actor;
using HslDef = Hsl.Define.HslDef;

namespace Hsl.Actor.SlideShow
{
    // 펜 두께 - 리스트
    internal class ShowPenWidthStyleListActor : HslSelectEditableActor
    {
        protected override HncParameterSetModule.HncParameterSet OnGetParameterSet( int groupIndex, int itemIndex)
        {
            float[] values = { 0.25f, 0.5f, 0.75f, 1.0f, 1.5f, 2.25f, 3.0f, 4.5f, 6.0f, 24.0f };
            // Indices outside the ten entries give null, so item -1 or 10 sends no set.
            if (itemIndex < 0 || itemIndex >= (int)values.Length)
                return null;

            var set = new HncParameterSet(base.SetId);
            // Item 3 picks 1.0 pt, which is converted with 914400 as the second argument before
            // being stored under item 16384.
            var values1 = UnitConverter.PtToLogical(values[itemIndex], 914400);
            set.SetFloat(16384, HslAppModule.ParameterType.FLOAT, values1);
            return set;
        }
    }
}
