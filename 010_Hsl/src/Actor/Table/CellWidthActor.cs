/*
 * Puts the edited number into the table cell width item, narrowed from double to Float32 before it
 * is stored.
 */
using System;

using HncParameterSetModule;
using Hsl.Define;

namespace Hsl.Actor.Table
{
    class CellWidthActor : HslNumberEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet set = new HncParameterSet(SetId);
            set.SetFloat((int)HslDef.HslParSetItemId.HSL_PARID_TABLECELLWIDTH, (int)HncParameterSet.ValueType.Float32, (float)value);
            return set;
        }
    }
}
