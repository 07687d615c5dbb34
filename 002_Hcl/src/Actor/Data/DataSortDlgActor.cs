/*
 * Drives the data sort dialog. OnInit hooks four dialog requests: three forward to the document
 * proxy (cell selection, repainting a range, and checking for numbers stored as text), and the
 * fourth obtains the custom order string by creating and running the OptionCustomDlg actor.
 * OnUpdateDlgSet derives the sort direction and the two header flags from the range bounds and
 * title counts, then fills four label arrays for the rows and columns of the range. The converter
 * pairs dialog slots with engine sort parameters. Dispose unhooks the four requests, and only the
 * first time it is called.
 */
using System;
using HclEngineWrapper100;
using Hnc.Controls;
using Hnc.Office;
using Hnc.Office.Dlg;
using HncParameterSetModule;
using HclDlgApp = Hcl.HclDlgApp;

namespace Hcl.Actor.Data
{
    /// <summary>
    /// 数据选项卡，数据排序对话框Actor。
    /// </summary>
    internal class DataSortDlgActor : HclDlgActor
    {
        /// <summary>
        /// Set once Dispose has finished, so repeated calls do nothing.
        /// </summary>
        private bool disposed;

        protected override bool OnInit(HclCommand command)
        {
            // The base result is returned as is; the four handlers are attached even when it is
            // false.
            bool ret = base.OnInit(command);
            ((Hcl.Dialog.DataSortDlg)Dlg).SetSelection += new Action<int, int, int, int, int, int>(SetSelection);
            ((Hcl.Dialog.DataSortDlg)Dlg).InvalidateRange += new Action<int, int, int, int>(InvalidateRange);
            ((Hcl.Dialog.DataSortDlg)Dlg).GetUserDefineOrderString += new Func<string>(GetUserDefineOrderString);
            ((Hcl.Dialog.DataSortDlg)Dlg).IsExistTextNumber += new Func<HncParameterSetModule.HncParameterSet, bool>(IsExistTextNumber);
            return ret;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposed)
                return;
            if (disposing)
            {
                UnregisterEvent();
            }
            base.Dispose(disposing);
            disposed = true;
        }

        /// <summary>
        /// Each new delegate equals the one added in OnInit for the same method and instance, so
        /// each removal matches its subscription.
        /// </summary>
        protected void UnregisterEvent()
        {
            ((Hcl.Dialog.DataSortDlg)Dlg).SetSelection -= new Action<int, int, int, int, int, int>(SetSelection);
            ((Hcl.Dialog.DataSortDlg)Dlg).InvalidateRange -= new Action<int, int, int, int>(InvalidateRange);
            ((Hcl.Dialog.DataSortDlg)Dlg).GetUserDefineOrderString -= new Func<string>(GetUserDefineOrderString);
            ((Hcl.Dialog.DataSortDlg)Dlg).IsExistTextNumber -= new Func<HncParameterSetModule.HncParameterSet, bool>(IsExistTextNumber);
        }

        /// <summary>
        /// Reports whether any cell under a selected sort key holds a value that the document says
        /// can be converted from text to a number.
        /// </summary>
        bool IsExistTextNumber(HncParameterSetModule.HncParameterSet dlgSet)
        {
            // Returns false without checking any cells when the used-sort popup flag is nonzero.
            if (dlgSet.GetUInt((int)DataSortDlgID.DSDID_PopupType_UsedSort) != 0)
                return false;

            int r1 = dlgSet.GetInt((int)DataSortDlgID.DSDID_A1Row);
            int r2 = dlgSet.GetInt((int)DataSortDlgID.DSDID_B1Row);
            int c1 = dlgSet.GetInt((int)DataSortDlgID.DSDID_A1Col);
            int c2 = dlgSet.GetInt((int)DataSortDlgID.DSDID_B1Col);
            // Direction 0 walks along the key's column; any other value walks along the key's row.
            bool bSortRow = dlgSet.GetInt((int)DataSortDlgID.DSDID_SortDirection) != 0;

            // Key entries are 1-based offsets into the range, and a 0 entry ends the list.
            HncParameterSetModule.HncParameterArray sels = dlgSet.GetItemArray((int)DataSortDlgID.DSDID_ColSel);
            int selCount = sels.GetCount();
            int[] intSels = new int[selCount];
            for (int i = 0; i < selCount; ++i)
            {
                intSels[i] = sels.GetInt(i);
            }

            int col, row;
            int sortCol = 0;
            bool isExist = false;
            // The loop stops at the first 0 key or as soon as a convertible cell is found, so an
            // empty key list returns false.
            for (; sortCol < selCount && !isExist; ++sortCol)
            {
                if (intSels[sortCol] == 0) break;
                if (!bSortRow)
                {
                    // For direction 0, the first argument to CanValueTextToNumber runs from r1 to
                    // r2 while the second stays at c1 + key - 1; for example, c1 = 3 and key 2
                    // give 4.
                    col = r1;
                    for (; col <= r2 && !isExist; ++col)
                    {
                        row = c1 + intSels[sortCol] - 1;
                        if (DocProxy.CanValueTextToNumber(col, row))
                        {
                            isExist = true;
                        }
                    }
                }
                else
                {
                    // Otherwise the second argument runs from c1 to c2 and the first is fixed at
                    // r1 + key - 1.
                    row = c1;
                    for (; row <= c2 && !isExist; ++row)
                    {
                        col = r1 + intSels[sortCol] - 1;
                        if (DocProxy.CanValueTextToNumber(col, row))
                        {
                            isExist = true;
                        }
                    }
                }
            }

            return isExist;
        }

        protected override void OnUpdateDlgSet(HncParameterSetModule.HncParameterSet dlgSet)
        {
            int r1 = dlgSet.GetInt((int)DataSortDlgID.DSDID_A1Row);
            int r2 = dlgSet.GetInt((int)DataSortDlgID.DSDID_B1Row);
            int c1 = dlgSet.GetInt((int)DataSortDlgID.DSDID_A1Col);
            int c2 = dlgSet.GetInt((int)DataSortDlgID.DSDID_B1Col);

            int value = 0;
            // Direction becomes 1 only when the title rows reach past the last row and at least
            // one column remains after the title columns. For example, r1 = r2 = 1 with one title
            // row gives 2 > 1, and c1 = 1, c2 = 5 with no title columns gives 1 <= 5, so the
            // direction is 1.
            if (r1 + dlgSet.GetInt((int)DataSortDlgID.DSDID_TitleRowNumber) > r2
                && c1 + dlgSet.GetInt((int)DataSortDlgID.DSDID_TitleColNumber) <= c2)
                value = 1;
            else
                value = 0;
            dlgSet.SetInt((int)DataSortDlgID.DSDID_SortDirection, 5, value);

            value = 0;
            // The first-row header flag stays 1 only if it was already 1 and at least one row
            // remains below the title rows.
            if (r1 + dlgSet.GetInt((int)DataSortDlgID.DSDID_TitleRowNumber) > r2
                || dlgSet.GetInt((int)DataSortDlgID.DSDID_FirstColItemFirstRow) != 1)
                value = 0;
            else
                value = 1;
            dlgSet.SetInt((int)DataSortDlgID.DSDID_FirstColItemFirstRow, 5, value);

            value = 0;
            // First column as header stays on only if it was on before and there is at least one
            // data column right of the titles.
            if (c1 + dlgSet.GetInt((int)DataSortDlgID.DSDID_TitleColNumber) > c2
                || dlgSet.GetInt((int)DataSortDlgID.DSDID_FirstRowItemFirstCol) != 1)
                value = 0;
            else
                value = 1;
            dlgSet.SetInt((int)DataSortDlgID.DSDID_FirstRowItemFirstCol, 5, value);

            // Each title array is taken only if its item exists, and the column array is looked up
            // only when the row array was found.
            bool bGetTitle = false;
            HncParameterSetModule.HncParameterArray rowTitle = null;
            HncParameterSetModule.HncParameterArray colTitle = null;
            if (dlgSet.ItemExist((int)DataSortDlgID.DSDID_ItemArray_Row))
            {
                rowTitle = dlgSet.GetItemArray((int)DataSortDlgID.DSDID_ItemArray_Row);
                bGetTitle = (rowTitle != null);
            }

            if (bGetTitle && dlgSet.ItemExist((int)DataSortDlgID.DSDID_ItemArray_Col))
            {
                colTitle = dlgSet.GetItemArray((int)DataSortDlgID.DSDID_ItemArray_Col);
                bGetTitle = (colTitle != null);
            }

            string titleStr;
            string oriTitle;
            string titleWithPref;
            string strCol = Hcl.HclDlgApp.StringManager.GetString("IDS_Col", false);

            // Entries are stored at the absolute column index i, while titles are read at i - c1.
            // For example, with c1 = 3 the title at position 0 goes into slot 3.
            HncParameterSetModule.HncParameterArray arr = new HncParameterSetModule.HncParameterArray(0);
            // 列排序字符串
            for (int i = c1; i <= c2; ++i)
            {
                // 获取原始列名
                oriTitle = colTitle.GetString(i - c1);
                // 原始列名带括号
                titleStr = "(" + strCol + oriTitle + ")";
                // The text of cell (r1, i), with formulas calculated, is the first choice of
                // label.
                titleWithPref = GetFormattedText(r1, i, true);
                // 如果带有前缀，则不用括号
                arr.SetString(i, titleWithPref == string.Empty ? titleStr : titleWithPref);
            }

            dlgSet.SetItemArray((int)DataSortDlgID.DSDID_ColTitleString, arr);
            // ColTitleText holds the plain label plus the title, with no parentheses and no cell
            // text.
            arr = new HncParameterSetModule.HncParameterArray(0);
            for (int i = c1; i <= c2; ++i)
            {
                titleStr = strCol + colTitle.GetString(i - c1);
                arr.SetString(i, titleStr);
            }
            dlgSet.SetItemArray((int)DataSortDlgID.DSDID_ColTitleText, arr);

            // strCol now holds the row label for the rest of the method.
            strCol = HclDlgApp.StringManager.GetString("IDS_Row", false);
            arr = new HncParameterSetModule.HncParameterArray(0);
            // 行排序字符串
            for (int i = r1; i <= r2; ++i)
            {
                // 获取原始行名
                oriTitle = rowTitle.GetString(i - r1);
                // 原始行名带括号
                titleStr = "(" + strCol + oriTitle + ")";
                // For rows, the candidate label is the text of cell (i, c1) in the first column of
                // the range.
                titleWithPref = GetFormattedText(i, c1, true);
                // 如果带有前缀，则不用括号
                arr.SetString(i, titleWithPref == string.Empty ? titleStr : titleWithPref);
            }
            dlgSet.SetItemArray((int)DataSortDlgID.DSDID_RowTitleString, arr);
            // Plain row labels, built the same way as ColTitleText.
            arr = new HncParameterSetModule.HncParameterArray(0);
            for (int i = r1; i <= r2; ++i)
            {
                titleStr = strCol + rowTitle.GetString(i - r1);
                arr.SetString(i, titleStr);
            }
            dlgSet.SetItemArray((int)DataSortDlgID.DSDID_RowTitleText, arr);
        }
        #region Convert DlgSet <--> ENGINESet
        /// <summary>
        /// Each Add pairs a dialog slot with an engine sort parameter and uses the same type code
        /// on both sides. DSDID_A1ColIsCol and DSDID_ActiveColIsCol both map to
        /// ICPID_DataSortDlgA1ColIsCol, so they share one engine value.
        /// </summary>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            IParameterSetConverter converter = new ParameterSetConverter(0, SetId);
            converter.Add((int)DataSortDlgID.DSDID_SortDirection, 5, (int)DATA_CALPARA.ICPID_DataSortDlgSortDirection, 5, false, IVALUERIGHT);
            converter.Add((int)DataSortDlgID.DSDID_PopupType, 5, (int)DATA_CALPARA.ICPID_DataSortDlgPopupType, 5, false, IVALUERIGHT);
            converter.Add((int)DataSortDlgID.DSDID_ActiveA1Row, 5, (int)DATA_CALPARA.ICPID_DataSortDlgActiveA1Row, 5, false, IVALUERIGHT);
            converter.Add((int)DataSortDlgID.DSDID_ActiveA1Col, 5, (int)DATA_CALPARA.ICPID_DataSortDlgActiveA1Col, 5, false, IVALUERIGHT);
            converter.Add((int)DataSortDlgID.DSDID_Option, 5, (int)DATA_CALPARA.ICPID_DataSortDlgOption, 5, false, IVALUERIGHT);
            converter.Add((int)DataSortDlgID.DSDID_TitleRowNumber, 4, (int)DATA_CALPARA.ICPID_DataSortDlgTitleRowNumber, 4, false, IVALUERIGHT);
            converter.Add((int)DataSortDlgID.DSDID_TitleColNumber, 4, (int)DATA_CALPARA.ICPID_DataSortDlgTitleColNumber, 4, false, IVALUERIGHT);
            converter.Add((int)DataSortDlgID.DSDID_A1Row, 5, (int)DATA_CALPARA.ICPID_DataSortDlgA1Row, 5, false, IVALUERIGHT);
            converter.Add((int)DataSortDlgID.DSDID_B1Row, 5, (int)DATA_CALPARA.ICPID_DataSortDlgB1Row, 5, false, IVALUERIGHT);
            converter.Add((int)DataSortDlgID.DSDID_A1Col, 5, (int)DATA_CALPARA.ICPID_DataSortDlgA1Col, 5, false, IVALUERIGHT);
            converter.Add((int)DataSortDlgID.DSDID_B1Col, 5, (int)DATA_CALPARA.ICPID_DataSortDlgB1Col, 5, false, IVALUERIGHT);
            converter.Add((int)DataSortDlgID.DSDID_ColTitleBkColor, 9, (int)DATA_CALPARA.ICPID_DataSortDlgTitleBkColor, 9, false, IVALUERIGHT);
            converter.Add((int)DataSortDlgID.DSDID_ColTitleFontColor, 6, (int)DATA_CALPARA.ICPID_DataSortDlgTitleFontColor, 6, false, IVALUERIGHT);
            converter.Add((int)DataSortDlgID.DSDID_FirstColItemFirstRow, 4, (int)DATA_CALPARA.ICPID_DataSortDlgFirstColItemFirstRow, 4, false, IVALUERIGHT);
            converter.Add((int)DataSortDlgID.DSDID_FirstRowItemFirstCol, 4, (int)DATA_CALPARA.ICPID_DataSortDlgFirstRowItemFirstCol, 4, false, IVALUERIGHT);
            converter.Add((int)DataSortDlgID.DSDID_ItemArray_Row, 32769, (int)DATA_CALPARA.ICPID_DataSortDlgRowItemArray, 32769, false, IVALUERIGHT);
            converter.Add((int)DataSortDlgID.DSDID_ItemArray_Col, 32769, (int)DATA_CALPARA.ICPID_DataSortDlgColItemArray, 32769, false, IVALUERIGHT);
            converter.Add((int)DataSortDlgID.DSDID_ColSel, 32769, (int)DATA_CALPARA.ICPID_DataSortDlgColSelDataArray, 32769, false, IVALUERIGHT);
            converter.Add((int)DataSortDlgID.DSDID_ColSortTypeArray, 32769, (int)DATA_CALPARA.ICPID_DataSortDlgColSortTypeArray, 32769, false, IVALUERIGHT);
            converter.Add((int)DataSortDlgID.DSDID_PopupType_UsedSort, 6, (int)DATA_CALPARA.ICPID_DataSortDlgPopupType_UsedSort, 6, false, IVALUERIGHT);
            converter.Add((int)DataSortDlgID.DSDID_A1ColIsCol, 5, (int)DATA_CALPARA.ICPID_DataSortDlgA1ColIsCol, 5, false, IVALUERIGHT);
            converter.Add((int)DataSortDlgID.DSDID_B1ColIsCol, 5, (int)DATA_CALPARA.ICPID_DataSortDlgB1ColIsCol, 5, false, IVALUERIGHT);
            converter.Add((int)DataSortDlgID.DSDID_ActiveColIsCol, 5, (int)DATA_CALPARA.ICPID_DataSortDlgA1ColIsCol, 5, false, IVALUERIGHT);

            return converter;
        }
        #endregion

        /// <summary>
        /// Forwards to the document proxy and passes bCalcIfFormula through unchanged.
        /// </summary>
        string GetFormattedText(int nRow, int nCol, bool bCalcIfFormula)
        {
            return DocProxy.GetFormattedText(nRow, nCol, bCalcIfFormula);
        }

        /// <summary>
        /// Sets the document selection to the given range and active cell.
        /// </summary>
        void SetSelection(int nR1, int nC1, int nR2, int nC2, int nActiveR1, int nActiveC1)
        {
            DocProxy.SetSelection(nR1, nC1, nR2, nC2, nActiveR1, nActiveC1);
        }

        /// <summary>
        /// Asks the document to repaint the given rectangle of cells.
        /// </summary>
        void InvalidateRange(int nR1, int nC1, int nR2, int nC2)
        {
            DocProxy.InvalidateRange(nR1, nC1, nR2, nC2);
        }
        /// <summary>
        /// Creates the OptionCustomDlg actor under this actor's Marker and asks it for the custom
        /// order string. The helper actor is disposed before returning, and its result, which may
        /// be null, is passed through.
        /// </summary>
        string GetUserDefineOrderString()
        {
            Hnc.Controls.Command command = HclDlgApp.CommandManager.GetCommand("OptionCustomDlg");
            OptionCustomDlgActor actor = HclDlgApp.ActorManager.Create(command, Marker) as OptionCustomDlgActor;
            string retString = actor.GetUserDefineOrderString(command);
            actor.Dispose();
            return retString;
        }
    }
}
