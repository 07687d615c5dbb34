/*
 * Moves pivot table settings between the pivot dialog and the engine. The converter declares 17
 * slot-to-parameter pairs, but copying from the dialog to the engine is written out explicitly in
 * OnDlgSetToEngineSet. OnDlgSetSettingCompleted is overridden to do nothing.
 */
using System.Text;
using HncParameterSetModule;
using Hcl.Dialog;
using Hnc.Office.Dlg;
using HclDlgApp = Hcl.HclDlgApp;
using Hnc.Maths.InterOp;

namespace Hcl.Actor.Misc
{
    internal class PivotTableDlgActor : HclDlgActor
    {
        #region 过载转换函数
        /// <summary>
        /// Each pair links a dialog slot to an engine parameter with the same type code on both
        /// sides. PTD_PositionDest maps to ICPID_PivotTableRange_Source, and PTD_PositionCommon
        /// maps to ICPID_PivotTableRange_Output.
        /// </summary>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            IParameterSetConverter converter = new ParameterSetConverter(0, SetId);
            converter.Add((int)PivotTableDlgID.PTD_DataType, 5, (int)ICAL_PARA.ICPID_PivotTableType_InputRange, 5, false, IVALUERIGHT);
            converter.Add((int)PivotTableDlgID.PTD_DataRange, 1, (int)ICAL_PARA.ICPID_PivotTableRange_Input, 1, false, IVALUERIGHT);
            converter.Add((int)PivotTableDlgID.PTD_PositionSource, 5, (int)ICAL_PARA.ICPID_PivotTableType_Output, 5, false, IVALUERIGHT);
            converter.Add((int)PivotTableDlgID.PTD_PositionDest, 1, (int)ICAL_PARA.ICPID_PivotTableRange_Source, 1, false, IVALUERIGHT);
            converter.Add((int)PivotTableDlgID.PTD_PositionCommon, 1, (int)ICAL_PARA.ICPID_PivotTableRange_Output, 1, false, IVALUERIGHT);
            converter.Add((int)PivotTableDlgID.PTD_AddFlag, 9, (int)ICAL_PARA.ICPID_PivotTableVecAdd, 9, false, IVALUERIGHT);
            converter.Add((int)PivotTableDlgID.PTD_Status, 5, (int)ICAL_PARA.ICPID_PivotTableStatus, 5, false, IVALUERIGHT);
            converter.Add((int)PivotTableDlgID.PTD_AutoFormat, 1, (int)ICAL_PARA.ICPID_PivotTableStyleValue, 1, false, IVALUERIGHT);
            converter.Add((int)PivotTableDlgID.PTD_AutoFormatApply, 1, (int)ICAL_PARA.ICPID_PivotTableApplyValue, 1, false, IVALUERIGHT);
            converter.Add((int)PivotTableDlgID.PTD_AddFlagItem, 9, (int)ICAL_PARA.ICPID_PivotTableSettingVec, 9, false, IVALUERIGHT);
            converter.Add((int)PivotTableDlgID.PTD_ReferType, 5, (int)ICAL_PARA.ICPID_PivotTableReferType, 5, false, IVALUERIGHT);
            converter.Add((int)PivotTableDlgID.PTD_RowDataArray, 32769, (int)ICAL_PARA.ICPID_PivotTableDataArray_Row, 32769, false, IVALUERIGHT);
            converter.Add((int)PivotTableDlgID.PTD_ColDataArray, 32769, (int)ICAL_PARA.ICPID_PivotTableDataArray_Column, 32769, false, IVALUERIGHT);
            converter.Add((int)PivotTableDlgID.PTD_PageDataArray, 32769, (int)ICAL_PARA.ICPID_PivotTableDataArray_Page, 32769, false, IVALUERIGHT);
            converter.Add((int)PivotTableDlgID.PTD_SetDataArray, 32769, (int)ICAL_PARA.ICPID_PivotTableDataArray_Set, 32769, false, IVALUERIGHT);
            converter.Add((int)PivotTableDlgID.PTD_PageRefer, 5, (int)ICAL_PARA.ICPID_PivotTableReferFilterColumnType, 5, false, IVALUERIGHT);
            // The statistics entry is the only one with type code 32768; OnDlgSetToEngineSet
            // copies it as a nested item set.
            converter.Add((int)PivotTableDlgID.PTD_StatisType, 32768, (int)ICAL_PARA.ICPID_PivotTableStatValue, 32768, false, IVALUERIGHT);
            return converter;
        }

        /// <summary>
        /// Returns without calling the base implementation, so no completion step runs for this
        /// dialog.
        /// </summary>
        protected override void OnDlgSetSettingCompleted(ref HncParameterSetModule.HncParameterSet engineSet)
        {
            return;
        }
        #endregion

        /// <summary>
        /// Writes into engineSet in place, copying each item by name rather than going through the
        /// converter.
        /// </summary>
        protected override void OnDlgSetToEngineSet(ref HncParameterSetModule.HncParameterSet engineSet, HncParameterSetModule.HncParameterSet dlgSet)
        {
            // These five items are written whatever the dialog set holds for them.
            engineSet.SetInt((int)ICAL_PARA.ICPID_PivotTableType_InputRange, 5, dlgSet.GetInt((int)PivotTableDlgID.PTD_DataType));
            engineSet.SetInt((int)ICAL_PARA.ICPID_PivotTableType_Output, 5, dlgSet.GetInt((int)PivotTableDlgID.PTD_PositionSource));
            engineSet.SetString((int)ICAL_PARA.ICPID_PivotTableRange_Source, dlgSet.GetString((int)PivotTableDlgID.PTD_PositionDest));
            engineSet.SetString((int)ICAL_PARA.ICPID_PivotTableRange_Output, dlgSet.GetString((int)PivotTableDlgID.PTD_PositionCommon));
            // AddFlag is read with GetInt and written with SetUInt.
            engineSet.SetUInt((int)ICAL_PARA.ICPID_PivotTableVecAdd, 9, dlgSet.GetInt((int)PivotTableDlgID.PTD_AddFlag));

            // Every later item is written only if the dialog set has it, so an item that is
            // missing leaves the engine set's value as it was.
            if (dlgSet.ItemExist((int)PivotTableDlgID.PTD_DataRange))
                engineSet.SetString((int)ICAL_PARA.ICPID_PivotTableRange_Input, dlgSet.GetString((int)PivotTableDlgID.PTD_DataRange));
            if (dlgSet.ItemExist((int)PivotTableDlgID.PTD_Status))
                engineSet.SetInt((int)ICAL_PARA.ICPID_PivotTableStatus, 5, dlgSet.GetInt((int)PivotTableDlgID.PTD_Status));
            if (dlgSet.ItemExist((int)PivotTableDlgID.PTD_AutoFormat))
                engineSet.SetString((int)ICAL_PARA.ICPID_PivotTableStyleValue, dlgSet.GetString((int)PivotTableDlgID.PTD_AutoFormat));
            if (dlgSet.ItemExist((int)PivotTableDlgID.PTD_AutoFormatApply))
                engineSet.SetString((int)ICAL_PARA.ICPID_PivotTableApplyValue, dlgSet.GetString((int)PivotTableDlgID.PTD_AutoFormatApply));
            if (dlgSet.ItemExist((int)PivotTableDlgID.PTD_AddFlagItem))
                engineSet.SetInt((int)ICAL_PARA.ICPID_PivotTableSettingVec, 9, dlgSet.GetInt((int)PivotTableDlgID.PTD_AddFlagItem));
            if (dlgSet.ItemExist((int)PivotTableDlgID.PTD_ReferType))
                engineSet.SetInt((int)ICAL_PARA.ICPID_PivotTableReferType, 5, dlgSet.GetInt((int)PivotTableDlgID.PTD_ReferType));
            // The data arrays are passed over whole as item arrays, not element by element.
            if (dlgSet.ItemExist((int)PivotTableDlgID.PTD_RowDataArray))
                engineSet.SetItemArray((int)ICAL_PARA.ICPID_PivotTableDataArray_Row, dlgSet.GetItemArray((int)PivotTableDlgID.PTD_RowDataArray));
            if (dlgSet.ItemExist((int)PivotTableDlgID.PTD_ColDataArray))
                engineSet.SetItemArray((int)ICAL_PARA.ICPID_PivotTableDataArray_Column, dlgSet.GetItemArray((int)PivotTableDlgID.PTD_ColDataArray));
            if (dlgSet.ItemExist((int)PivotTableDlgID.PTD_PageDataArray))
                engineSet.SetItemArray((int)ICAL_PARA.ICPID_PivotTableDataArray_Page, dlgSet.GetItemArray((int)PivotTableDlgID.PTD_PageDataArray));
            if (dlgSet.ItemExist((int)PivotTableDlgID.PTD_SetDataArray))
                engineSet.SetItemArray((int)ICAL_PARA.ICPID_PivotTableDataArray_Set, dlgSet.GetItemArray((int)PivotTableDlgID.PTD_SetDataArray));
            if (dlgSet.ItemExist((int)PivotTableDlgID.PTD_PageRefer))
                engineSet.SetInt((int)ICAL_PARA.ICPID_PivotTableReferFilterColumnType, 5, dlgSet.GetInt((int)PivotTableDlgID.PTD_PageRefer));
            // The statistics value is carried over as a whole sub set.
            if (dlgSet.ItemExist((int)PivotTableDlgID.PTD_StatisType))
                engineSet.SetItemSet((int)ICAL_PARA.ICPID_PivotTableStatValue, dlgSet.GetItemSet((int)PivotTableDlgID.PTD_StatisType));
        }
    }
}
