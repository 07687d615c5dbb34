using Talretec.Controls.Widgets;
using Hsl.Define.HslDef;
using Hsl.Define.HslDef.HslParSetDef;
using TalretecParameterSetModule;
using TalretecCoreModule;

namespace Hsl.Actor.SlideShow
{
    /// <summary>
    /// Sends the selected list index as the stamp id, stored as UInt16.
    /// </summary>
    class Stamp1ListActor : HslSelectEditableActor
    {
        protected override TalretecParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            var set = new TalretecParameterSet(SetId);
            set.SetUInt((int)HslDef.HslParSetItemId.HSL_PARID_STAMP_ID, (int)TalretecParameterSet.ValueType.UInt16, itemIndex);
            return set;
        }
    }
}
