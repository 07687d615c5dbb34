/*
 * User auto-fill list that always sends group id 1 with the item index as the item id, both as
 * UInt16. Index -1 returns null.
 */
using Hnc.Controls.Widgets;
using Hsl.Define;
using HncParameterSetModule;

namespace Hsl.Actor.Table
{
    class TableUserAutoFillListActor : HslSelectEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            if (-1 == itemIndex)
            {
                return null;
            }

            var set = new HncParameterSet(SetId);
            // The group id is fixed at 1 whichever group the selection came from.
            set.SetUInt((int)HslDef.HslParSetItemId.HSL_PARID_AUTOFILL_GROUPID, (int)HncParameterSet.ValueType.UInt16, 1);
            set.SetUInt((int)HslDef.HslParSetItemId.HSL_PARID_AUTOFILL_ITEMID, (int)HncParameterSet.ValueType.UInt16, itemIndex);
            return set;
        }
    }
}
