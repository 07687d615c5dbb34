/*
 * Turns a list selection into a parameter set whose stamp id is the item index, stored as UInt16.
 * The group index is ignored.
 */
using Hnc.Controls.Widgets;
using Hsl.Define;
using HncParameterSetModule;

namespace Hsl.Actor.SlideShow
{
    class Stamp2ListActor : HslSelectEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            var set = new HncParameterSet(SetId);
            set.SetUInt((int)HslDef.HslParSetItemId.HSL_PARID_STAMP_ID, (int)HncParameterSet.ValueType.UInt16, itemIndex);
            return set;
        }
    }
}
