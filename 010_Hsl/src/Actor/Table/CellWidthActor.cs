using System;

using TalretecParameterSetModule;
using Hsl.Define.HslDef;
using Hsl.Define.HslDef.HslParSetDef;

namespace Hsl.Actor.Table
{
    class CellWidthActor : HslNumberEditableActor
    {
        /// <summary>
        /// The edited value is narrowed from double to float, so it loses precision beyond float
        /// range.
        /// </summary>
        protected override TalretecParameterSet OnGetParameterSet(double value)
        {
            TalretecParameterSet set = new TalretecParameterSet(SetId);
            set.SetFloat((int)HslDef.HslParSetItemId.HSL_PARID_TABLECELLWIDTH, (int)TalretecParameterSet.ValueType.Float32, (float)value);
            return set;
        }
    }
}
