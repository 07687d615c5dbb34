/*
 * Cell split dialog actor that needs no custom conversion code. It builds a generic
 * ParameterSetConverter with four bidirectional item mappings: column count and row count as
 * Int16, and the merge-before and merge-after flags as Bool. Each mapping pairs a dialog item id
 * with an engine item id of the same value type. The dialog set id is 0 and the engine set id is
 * the actor's SetId.
 */
using System;

using HncParameterSetModule;

using Hsl.Define;

using Hnc.Office.Dlg;

namespace Hsl.Actor.Table
{
    class SplitCellDlgActor : HslDlgActor
    {
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            var converter = new ParameterSetConverter(0, SetId);
            // Each Add call lists the dialog id and type, then the engine id and type, then a flag
            // and the direction. Because the direction is BiDir, one mapping serves both the
            // dialog-bound and the engine-bound conversion.
            converter.Add((int)HslDef.HslSetupLayoutViewItemId.IDC_SplitDlgColCount, (int)HncParameterSet.ValueType.Int16, (int)HslDef.HslParSetItemId.HIT_PARID_CELLSPLITCOLCOUNT, (int)HncParameterSet.ValueType.Int16, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.BiDir);
            converter.Add((int)HslDef.HslSetupLayoutViewItemId.IDC_SplitDlgRowCount, (int)HncParameterSet.ValueType.Int16, (int)HslDef.HslParSetItemId.HIT_PARID_CELLSPLITROWCOUNT, (int)HncParameterSet.ValueType.Int16, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.BiDir);
            converter.Add((int)HslDef.HslSetupLayoutViewItemId.IDC_SplitDlgMergeBefore, (int)HncParameterSet.ValueType.Bool, (int)HslDef.HslParSetItemId.HIT_PARID_CELLSPLITMERGEBEFORE, (int)HncParameterSet.ValueType.Bool, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.BiDir);
            converter.Add((int)HslDef.HslSetupLayoutViewItemId.IDC_SplitDlgMergeAfter, (int)HncParameterSet.ValueType.Bool, (int)HslDef.HslParSetItemId.HIT_PARID_CELLSPLITMERGEAFTER, (int)HncParameterSet.ValueType.Bool, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.BiDir);
            return converter;
        }
    }
}
