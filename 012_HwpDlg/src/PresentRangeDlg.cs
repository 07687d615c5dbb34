/*
 * Lets the user choose which sections a presentation covers: all of them, or a listed subset.
 * Section state lives in the dialog's parameter set under three item ids: a default section set, a
 * set holding one set per section, and a flag array with one entry per section. OnInitDialog
 * builds one list row per flag, selects the rows whose flag is non-zero and picks the range type.
 * Changing the radio or pressing OK rewrites the flag array through UpdateData. Double-clicking a
 * row opens the section settings dialog for that section and stores the result back only on OK.
 */
using System;
using System.Collections.Generic;
using Hnc.Office.Dlg;
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using System.Windows;
using System.Windows.Controls;
using HncParameterSetModule;
using HwpEngineWrapper;
namespace Hwp.Dlg
{
    #region PresentRangeDlg
    class PresentRangeDlg : ParameterSetDlg
    {
        public PresentRangeDlg(Engine engine) : base(engine, "hwp_change_present_range_dlg.xml") { }

        #region Field        
        /// <summary>
        /// These are item ids in Set for the fallback section set, the set of per-section sets
        /// keyed by section index, and the per-section flag array.
        /// </summary>
        const int SectionDefaultSetItem = 28672;
        const int SectionSetsItem = 28673;
        const int SectionFlagsItem = 28674;

        /// <summary>
        /// The last range type applied, kept so that TypeCommanding reacts only to a real change.
        /// </summary>
        int curType = 0;
        #endregion

        #region IDC
        private Hnc.Controls.Widgets.ListView SectionList;
        private Hnc.Controls.Widgets.Radio Type;
        #endregion

        #region Override
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            SectionList = this.Find("IDC_PresentationSectionList", true) as Hnc.Controls.Widgets.ListView;
            Type = this.Find("IDC_PresentationRangeType", true) as Radio;

            // isEmptyData stays true unless some flag is zero, so a list where every section is
            // flagged counts as all sections: flags 1,1,1 give type 0, while flags 1,0,1 select
            // rows 0 and 2 and give type 1. Rows are labelled from 1.
            bool isEmptyData = true;
            List<int> selectedIndexList = new List<int>();
            if (Set.ItemExist(SectionFlagsItem))
            {
                HncParameterArray itemArray = Set.GetItemArray(SectionFlagsItem);

                int count = itemArray.GetCount(); ;
                for (int i = 0; i < count; ++i)
                {
                    string[] row = { (i + 1).ToString() };
                    SectionList.AddRow(row);
                    if (itemArray.GetInt(i) != 0)
                    {
                        selectedIndexList.Add(i);
                    }
                    else
                    {
                        isEmptyData = false;
                    }

                }
            }
            SectionList.ItemDbClicked += new RoutedEventHandler(SectionListItemDbClicked);
            SectionList.SelectedIndexes = selectedIndexList;

            // The loop covers only the Type radio and skips it when the control was not found;
            // index 0 disables the list and index 1 enables it.
            ISelectEditable[] selectEditables = new ISelectEditable[] { Type };
            foreach (ISelectEditable selectEditable in selectEditables)
            {
                if (selectEditable == null)
                {
                    continue;
                }

                if (isEmptyData || selectedIndexList.Count == 0)
                {
                    curType = selectEditable.SelectedIndex = 0;
                    SectionList.IsEnabled = false;
                }
                else
                {
                    curType = selectEditable.SelectedIndex = 1;
                    SectionList.IsEnabled = true;
                }
            }

            Type.Commanding += new EventHandler(TypeCommanding);
        }
        #endregion

        #region private Methods

        void SectionListItemDbClicked(Object sender, RoutedEventArgs e)
        {
            HncAction hncAction = HwpActionManager.GetInstance().CreateAction((int)HncHwpdiaAction.ACTION_HPAR_PARAMETER_SET);
            int index = 0;
            int selectedIndex = -1;
            HncParameterSet changeSet = null;
            HncParameterSet setOfSets;

            HncParameterSet dialogSet = new HncParameterSet((int)SetIds.SI_SECTION_GENERAL);
            Object hitData = null;

            if (Set.ItemExist(SectionSetsItem) == false)
            {
                return;
            }

            setOfSets = Set.GetItemSet(SectionSetsItem);

            // The first cell of the clicked row is matched against the list's cells by reference,
            // so a row index is found only when GetItem returns that same object.
            System.Windows.Controls.ListViewItem item = e.OriginalSource as System.Windows.Controls.ListViewItem;

            if (item != null)
            {
                System.Data.DataRowView rowData = item.Content as System.Data.DataRowView;
                if (rowData != null)
                {
                    hitData = rowData.Row[0];
                }
            }

            for (int i = 0; i < SectionList.RowCount && hitData != null; i++)
            {
                if (hitData == SectionList.GetItem(i, 0, false))
                {
                    selectedIndex = index = i;
                    break;
                }
            }

            // If no row matched, index stays 0 and selectedIndex stays -1, so the first section's
            // set is edited and the selection is not changed. A section without its own set starts
            // from the default set.
            if (setOfSets.ItemExist(index))
            {
                changeSet = setOfSets.GetItemSet(index);
            }

            if (changeSet == null)
            {
                changeSet = Set.GetItemSet(SectionDefaultSetItem);
            }

            changeSet.Clone(dialogSet);

            dialogSet.SetInt((int)SetIds.SI_WORD2_LIST_PAGEDEF, (int)HncBaseModule.HncConstant.PAGEDEF_RESULTMSG, 1);//결과메세지 출력안함

            // The popup works on dialogSet; only on OK is it stored at the section's index,
            // without its PRMT_MESSAGE_ID item, and otherwise it is disposed and the selection is
            // left alone.
            if (hncAction.PopupDlg(dialogSet) == (int)HncBaseModule.HncConstant.LTRET_OK)
            {
                dialogSet.RemoveItem((int)HncBaseModule.HncConstant.PRMT_MESSAGE_ID);
                setOfSets.SetItemSet(index, dialogSet);
            }
            else
            {
                dialogSet.Dispose();
                selectedIndex = -1;
            }

            hncAction.Dispose();

            // Editing a section also adds it to the selection; a duplicate index is possible if it
            // was already selected, and UpdateData takes each index once.
            if (selectedIndex != -1)
            {
                List<int> arrSelected = new List<int>();

                arrSelected.AddRange(SectionList.SelectedIndexes);
                arrSelected.Add(selectedIndex);
                SectionList.SelectedIndexes = arrSelected;
            }
        }
        void TypeCommanding(object sender, EventArgs e)
        {
            // Nothing happens unless the radio moved to a different type; the list is then enabled
            // only for RANGE_TYPE_LIST, and the flags are rewritten at once.
            int rangeType = GetRangeType();
            if (curType == rangeType) return;

            if (rangeType == (int)HncBaseModule.HncConstant.RANGE_TYPE_LIST)
            {
                SectionList.IsEnabled = true;
            }
            else
            {
                SectionList.IsEnabled = false;
            }

            curType = rangeType;
            UpdateData();
        }

        int GetRangeType()
        {
            // Without a usable radio the range defaults to RANGE_TYPE_ALL; otherwise the selected
            // index itself is used as the range type.
            ISelectEditable isc = Type as ISelectEditable;
            if (isc == null)
            {
                return (int)HncBaseModule.HncConstant.RANGE_TYPE_ALL;
            }

            return isc.SelectedIndex;
        }

        void UpdateData()
        {
            int i = 0;
            HncParameterArray itemArray = new HncParameterArray(SectionList.RowCount);

            // For RANGE_TYPE_ALL every row gets flag 1, whatever is selected; in both branches the
            // array is sized to the row count.
            if (GetRangeType() == (int)HncBaseModule.HncConstant.RANGE_TYPE_ALL)
            {
                for (; i < SectionList.RowCount; ++i)
                {
                    itemArray.SetInt(i, (int)HncBaseModule.HncConstant.PRMT_WORD_APPLY, 1);
                }
            }
            else
            {
                // Selected indexes are taken in ascending order, each once. For 5 rows with 1 and 3
                // selected the flags become 0,1,0,1, and rows after the last selection are never written.
                foreach (int index in new SortedSet<int>(SectionList.SelectedIndexes))
                {
                    for (; index > i; ++i)
                    {
                        itemArray.SetInt(i, (int)HncBaseModule.HncConstant.PRMT_WORD_APPLY, 0);
                    }
                    itemArray.SetInt(i++, (int)HncBaseModule.HncConstant.PRMT_WORD_APPLY, 1);
                }
            }

            Set.SetItemArray(SectionFlagsItem, itemArray);
        }
        #endregion

        #region Override
        protected override void OnOK()
        {
            // The flags are written before base.OnOK so that the set holds the current choice when
            // the dialog closes.
            UpdateData();
            base.OnOK();
        }

        #endregion
    }
    #endregion
}
