/*
 * Lets the user name a custom slide show and pick, order and trim the slides it contains, reading
 * its inputs from and writing its result to the dialog's parameter set. OnInitDialog fills the
 * left list with every presentation slide and the right list with any slides already in the show,
 * binds the name edit to the set, wires the button events and sets which buttons are enabled.
 * Every list item carries its slide's page index in Tag, and the insert, delete and move handlers
 * rebuild the right list from those tags so each caption's running number matches its new
 * position. OnOK checks the name and the list, then stores the ordered page indexes back into the
 * set.
 */
namespace Hsl.Dlg
{
    using System;
    using System.Collections.Generic;
    using Hnc;
    using Hnc.Controls;
    using Hnc.Controls.Widgets;
    using Hnc.Office.Dlg;

    /// <summary>
    /// Enum names double as control ids (through ToString) and, cast to int, as keys into Set, so
    /// renaming a member changes both lookups.
    /// </summary>
    internal sealed class CreateCustomShowDlg : ParameterSetDlg
    {
        #region 构造方法

        /// <summary>
        /// Starts in create mode; InitTitle switches to edit mode when the set holds a non-negative
        /// show index.
        /// </summary>
        public CreateCustomShowDlg(Hnc.Controls.Engine engine) : base(engine, "hshow_create_custom_show_dlg.xml")
        {
            IsEdit = false;
        }

        #endregion

        #region 公开方法

        /// <summary>
        /// Order matters: InitCtrl writes the default name into Set before SetupBinder binds the
        /// edit to it, and EnableButtons runs only after both lists are filled, because it reads
        /// their selections and item counts.
        /// </summary>
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            InitCtrl();

            SetupBinder();

            InitCommanding();

            EnableButtons();

            SetFocusCtrl();
        }

        /// <summary>
        /// Any failed check shows a warning and returns before base.OnOK, so the dialog stays open
        /// and nothing is written to the set.
        /// </summary>
        protected override void OnOK()
        {
            var showNameEdit = Find(ItemId.IDC_ShowName.ToString(), true) as Edit;
            if (showNameEdit != null)
            {
                if (string.IsNullOrEmpty(showNameEdit.Text))
                {
                    Engine.Framework.WarningMessageUsingKey(
                        "IDS_ErrorShowConfigNameEmpty", "", 0, null, 0, "");
                    showNameEdit.Focus();
                    showNameEdit.SelectAll();
                    return ;
                }

                // In edit mode the duplicate-name check is skipped, so a show keeping its current
                // name, which is already in the show list, is not rejected.
                if (IsEdit == false)
                {
                    if (FindShowConfigName(showNameEdit.Text))
                    {
                        Engine.Framework.WarningMessageUsingKey(
                            "IDS_ErrorShowConfigNameExist", "", 0, null, 0, "");
                        showNameEdit.Focus();
                        showNameEdit.SelectAll();
                        return ;
                    }
                }
            }

            // The source list is fetched only to move focus to it when the custom list is empty,
            // so the user can pick slides to add.
            var sourceList = Find(ItemId.IDC_PresentationSlideList.ToString(), true) as List;
            var dstList = Find(ItemId.IDC_CustomShowSlideList.ToString(), true) as List;
            if (dstList != null)
            {
                if (dstList.ItemsCount == 0)
                {
                    Engine.Framework.WarningMessageUsingKey(
                        "IDS_ErrorShowConfigListEmpty", "", 0, null, 0, "");

                    if (sourceList != null)
                    {
                        sourceList.Focus();
                    }
                    return ;
                }

                // The stored array keeps the right list's display order and holds each item's Tag,
                // the page index; for items showing slides 3, 1, 5 it holds 2, 0, 4.
                int count = dstList.ItemsCount;
                var array = new HncParameterSetModule.HncParameterArray(count);
                for (int i = 0; i < count; i++)
                {
                    Data listData = dstList.GetItemAt(i);
                    array.SetUInt(i, 8, (int)listData.Tag);
                }

                Set.SetItemArray((int)ItemId.IDC_CustomShowSlideListData, array);
            }

            // Reached when the checks pass, or when the name edit or custom list is not found, in
            // which case that list's data is not rewritten.
            base.OnOK();
        }

        // 事件相关方法
        private void SlideList_Commanding(object sender, EventArgs e)
        {
            EnableButtons();
        }

        private void CustomShowSlideList_Commanding(object sender, EventArgs e)
        {
            EnableButtons();
        }

        /// <summary>
        /// Shared by the insert and delete buttons; the control id picks the action, and any other
        /// sender or id does nothing.
        /// </summary>
        private void ListBtn_Commanding(object sender, EventArgs e)
        {
            var btn = sender as Button;
            if (btn == null)
            {
                return ;
            }

            switch (btn.Id)
            {
                case "IDC_InsertListBtn":
                    {
                        OnCommandInsertList();
                    }
                    break;
                case "IDC_DeleteListBtn":
                    {
                        OnCommandDeleteList();
                    }
                    break;
                default :
                    break;
            }
        }

        /// <summary>
        /// Shared by the four move buttons; the control id picks where the selected items go.
        /// </summary>
        private void MoveBtn_Commanding(object sender, EventArgs e)
        {
            var btn = sender as Button;
            if (btn == null)
            {
                return ;
            }

            switch (btn.Id)
            {
                case "IDC_MoveFirstListBtn":
                    {
                        OnCommandMoveFirst();
                    }
                    break;
                case "IDC_MoveUpListBtn":
                    {
                        OnCommandMoveUp();
                    }
                    break;
                case "IDC_MoveDownListBtn":
                    {
                        OnCommandMoveDown();
                    }
                    break;
                case "IDC_MoveLastListBtn":
                    {
                        OnCommandMoveLast();
                    }
                    break;
                default :
                    break;
            }
        }

        #endregion

        #region 1.初始化相关方法和属性

        public enum ItemId
        {
            None = -1,
            IDC_ShowName,
            IDC_PresentationSlideList,
            IDC_InsertListBtn,
            IDC_DeleteListBtn,
            IDC_CustomShowSlideList,
            IDC_MoveFirstListBtn,
            IDC_MoveUpListBtn,
            IDC_MoveDownListBtn,
            IDC_MoveLastListBtn,
            IDC_PresentationSlideListData,
            IDC_PresentationSlideListDataItem,
            IDC_PresentationSlideListDataItemTitle,
            IDC_PresentationSlideListDataItemHidden,
            IDC_CustomShowSlideListData,
            IDC_CustomShowListData,
            IDC_CustomShowIndex
        }

        /// <summary>
        /// Main is the set slot that holds the show name, bound to the name edit and filled with a
        /// default name in create mode.
        /// </summary>
        public enum SetId
        {
            Main
        }

        // 方法 - 初始化
        private void InitCtrl()
        {
            // 设置对话框的标题
            InitTitle();

            // 初始化显示名称属性
            InitShowName();

            // 初始化演示文稿幻灯片列表
            InitPresentationSlideList();

            // 初始化自定义放映幻灯片列表
            InitCustomShowSlideList();
        }

        // 绑定静态编辑框
        private void SetupBinder()
        {
            // The binder links the edit to slot Main, so the typed name ends up in Set without
            // OnOK copying it.
            var showNameEdit = Find(ItemId.IDC_ShowName.ToString(), true) as ITextEditable;
            if (showNameEdit != null)
            {
                Binder.BindEdit(showNameEdit, Set, (int)SetId.Main, false);
            }
        }

        // 初始化控件命令
        private void InitCommanding()
        {
            // Each handler lookup is guarded, so a layout missing a control just leaves that
            // control unwired.
            var sourceList = Find(ItemId.IDC_PresentationSlideList.ToString(), true) as List;
            if (sourceList != null)
            {
                sourceList.Commanding += SlideList_Commanding;
            }

            var dstList = Find(ItemId.IDC_CustomShowSlideList.ToString(), true) as List;
            if (dstList != null)
            {
                dstList.Commanding += CustomShowSlideList_Commanding;
            }

            var insertListBtn = Find(ItemId.IDC_InsertListBtn.ToString(), true) as Button;
            if (insertListBtn != null)
            {
                insertListBtn.Commanding += ListBtn_Commanding;
            }

            var deleteListBtn = Find(ItemId.IDC_DeleteListBtn.ToString(), true) as Button;
            if (deleteListBtn != null)
            {
                deleteListBtn.Commanding += ListBtn_Commanding;
            }

            var moveFirstListBtn = Find(ItemId.IDC_MoveFirstListBtn.ToString(), true) as Button;
            if (moveFirstListBtn != null)
            {
                moveFirstListBtn.Commanding += MoveBtn_Commanding;
            }

            var moveUpListBtn = Find(ItemId.IDC_MoveUpListBtn.ToString(), true) as Button;
            if (moveUpListBtn != null)
            {
                moveUpListBtn.Commanding += MoveBtn_Commanding;
            }

            var moveDownListBtn = Find(ItemId.IDC_MoveDownListBtn.ToString(), true) as Button;
            if (moveDownListBtn != null)
            {
                moveDownListBtn.Commanding += MoveBtn_Commanding;
            }

            var moveLastListBtn = Find(ItemId.IDC_MoveLastListBtn.ToString(), true) as Button;
            if (moveLastListBtn != null)
            {
                moveLastListBtn.Commanding += MoveBtn_Commanding;
            }
        }

        // 初始化控件使能性
        private void EnableButtons()
        {
            // Called after init, after every list command and after every list action, so button
            // states always follow the current selections and item counts.
            var insertListBtn = Find(ItemId.IDC_InsertListBtn.ToString(), true) as Button;
            var deleteListBtn = Find(ItemId.IDC_DeleteListBtn.ToString(), true) as Button;

            var moveFirstListBtn = Find(ItemId.IDC_MoveFirstListBtn.ToString(), true) as Button;
            var moveUpListBtn = Find(ItemId.IDC_MoveUpListBtn.ToString(), true) as Button;
            var moveDownListBtn = Find(ItemId.IDC_MoveDownListBtn.ToString(), true) as Button;
            var moveLastListBtn = Find(ItemId.IDC_MoveLastListBtn.ToString(), true) as Button;

            var sourceList = Find(ItemId.IDC_PresentationSlideList.ToString(), true) as List;
            // Insert is enabled only while at least one presentation slide is selected.
            if (sourceList != null && insertListBtn != null)
            {
                if (sourceList.SelectedIndex == -1)
                {
                    insertListBtn.IsEnabled = false;
                }
                else
                {
                    insertListBtn.IsEnabled = true;
                }
            }

            var dstList = Find(ItemId.IDC_CustomShowSlideList.ToString(), true) as List;
            if (dstList != null)
            {
                if (deleteListBtn != null)
                {
                    if (dstList.SelectedIndex == -1)
                    {
                        deleteListBtn.IsEnabled = false;
                    }
                    else
                    {
                        deleteListBtn.IsEnabled = true;
                    }
                }

                // With nothing selected in the custom list, all four move buttons are disabled,
                // along with delete.
                if (dstList.SelectedIndex == -1)
                {
                    if (moveFirstListBtn != null)
                    {
                        moveFirstListBtn.IsEnabled = false;
                    }

                    if (moveUpListBtn != null)
                    {
                        moveUpListBtn.IsEnabled = false;
                    }

                    if (moveDownListBtn != null)
                    {
                        moveDownListBtn.IsEnabled = false;
                    }

                    if (moveLastListBtn != null)
                    {
                        moveLastListBtn.IsEnabled = false;
                    }
                }
                else
                {
                    // Finds the lowest and highest selected positions in one pass; with positions
                    // 4, 1, 3 selected, min is 1 and max is 4.
                    var indexs = dstList.SelectedIndexes;
                    int minIndex = -1;
                    int maxIndex = -1;
                    bool first = true;
                    foreach (int index in indexs)
                    {
                        if (first)
                        {
                            first = false;
                            minIndex = index;
                            maxIndex = index;
                        }
                        else
                        {
                            if (minIndex > index)
                            {
                                minIndex = index;
                            }

                            if (maxIndex < index)
                            {
                                maxIndex = index;
                            }
                        }
                    }

                    // Moving up or to the top is possible only when some selected item is not
                    // already first; with 5 items and min 0 both stay disabled.
                    bool upEnable = false;
                    if (minIndex > 0 && dstList.ItemsCount > 1)
                    {
                        upEnable = true;
                    }

                    // IsEnabled is set only when it would change, which avoids redundant writes to
                    // the control.
                    if (moveFirstListBtn != null && moveFirstListBtn.IsEnabled != upEnable)
                    {
                        moveFirstListBtn.IsEnabled = upEnable;
                    }

                    if (moveUpListBtn != null && moveUpListBtn.IsEnabled != upEnable)
                    {
                        moveUpListBtn.IsEnabled = upEnable;
                    }

                    // Moving down or to the bottom is possible only when some selected item is not
                    // already last; with 5 items and max 3 downEnable is true, with max 4 it is
                    // false.
                    bool downEnable = false;
                    if (dstList.ItemsCount > 1 && maxIndex < (dstList.ItemsCount - 1))
                    {
                        downEnable = true;
                    }

                    if (moveDownListBtn != null && moveDownListBtn.IsEnabled != downEnable)
                    {
                        moveDownListBtn.IsEnabled = downEnable;
                    }

                    if (moveLastListBtn != null && moveLastListBtn.IsEnabled != downEnable)
                    {
                        moveLastListBtn.IsEnabled = downEnable;
                    }
                }
            }

            var okBtn = Find("IDC_Ok", true) as DialogButton;
            // Tied to OnOK's empty-list check: OK is greyed out while the custom show has no
            // slides.
            if (okBtn != null && dstList != null)
            {
                // 至少保留一页幻灯片
                if (dstList.ItemsCount == 0)
                {
                    okBtn.IsEnabled = false;
                }
                else
                {
                    okBtn.IsEnabled = true;
                }
            }
        }

        private void SetFocusCtrl()
        {
            // Focus and select-all on the name edit let the user type over the default name at
            // once.
            var showNameEdit = Find(ItemId.IDC_ShowName.ToString(), true) as Edit;
            if (showNameEdit != null)
            {
                showNameEdit.Focus();
                showNameEdit.SelectAll();
            }
        }

        // 方法 - 初始化 - 标题
        private void InitTitle()
        {
            // A missing or negative show index means a new show is being created, so the default
            // caption and create mode stay.
            if (Set.ItemExist((int)ItemId.IDC_CustomShowIndex) == false)
            {
                return ;
            }

            int createShowIndex = Set.GetInt((int)ItemId.IDC_CustomShowIndex);
            if (createShowIndex >= 0)
            {
                // 修改自定义放映
                Caption = Engine.StringManager.GetString("IDS_ShowConfigEdit");
                IsEdit = true;
            }
        }

        // 方法 - 初始化 - 显示名称
        private void InitShowName()
        {
            // In edit mode the name comes from the set as supplied, so no default is generated.
            if (Set.ItemExist((int)ItemId.IDC_CustomShowIndex)
                && Set.GetInt((int)ItemId.IDC_CustomShowIndex) >= 0)
            {
                return ;
            }

            // Tries "<default> 1", "<default> 2" and so on until a name is not already taken.
            string defaultShowName = Engine.StringManager.GetString("IDS_DefaultShowConfigName");
            string candidateName = string.Format("{0} {1}", defaultShowName, 1);
            bool bFind = false;

            HncParameterSetModule.HncParameterArray showConfigArray = Set.GetItemArray((int)ItemId.IDC_CustomShowListData);
            int count = showConfigArray.GetCount();
            // The loop tests at most count candidates; count existing names can block at most
            // count of the count+1 numbers, so the candidate left when the loop ends unbroken is
            // free. With names "<default> 1" and "<default> 2" (count 2) the result is "<default>
            // 3".
            for (int i = 1; i <= count; i++)
            {
                bFind = FindShowConfigName(candidateName);
                if (bFind == false)
                {
                    break;
                }

                candidateName = string.Format("{0} {1}", defaultShowName, i + 1);
                bFind = false;
            }

            if (string.IsNullOrEmpty(candidateName) == false)
            {
                Set.SetString((int)SetId.Main, candidateName);
            }
        }

        // 方法 - 初始化 - 演示文稿幻灯片列表
        private void InitPresentationSlideList()
        {
            // Clears and refills the left list; nothing is added when the set has no slide array.
            var list = Find(ItemId.IDC_PresentationSlideList.ToString(), true) as List;
            if (list == null)
            {
                return ;
            }

            // 清空列表
            list.RemoveAll();

            if (Set.ItemExist((int)ItemId.IDC_PresentationSlideListData) == false)
            {
                return ;
            }

            // 添加所有幻灯片
            HncParameterSetModule.HncParameterArray array = Set.GetItemArray((int)ItemId.IDC_PresentationSlideListData);
            int count = array.GetCount();
            // Item i gets page index i, so a position in the left list equals its page index,
            // which OnCommandInsertList relies on when it uses selected positions as page indexes.
            for (int i = 0; i < count; i++)
            {
                list.AddItem(CreateListData(i, i));
            }
        }

        // 方法 - 初始化 - 自定义放映幻灯片列表
        private void InitCustomShowSlideList()
        {
            // Loads the slides already in the show, in stored order; the array holds page indexes,
            // not list positions.
            var list = Find(ItemId.IDC_CustomShowSlideList.ToString(), true) as List;
            if (list == null)
            {
                return ;
            }

            list.RemoveAll();

            if (Set.ItemExist((int)ItemId.IDC_CustomShowSlideListData) == false)
            {
                return ;
            }

            HncParameterSetModule.HncParameterArray array = Set.GetItemArray((int)ItemId.IDC_CustomShowSlideListData);
            int count = array.GetCount();
            for (int i = 0; i < count; i++)
            {
                // Position i in the custom show and page index pageIndex may differ: the caption
                // numbers by i, and the Tag keeps the page index.
                int pageIndex = (int)array.GetUInt(i);
                list.AddItem(CreateListData(i, pageIndex));
            }
        }

        /// <summary>
        /// Rebuilds the right list from page indexes in the given order, renumbering the captions
        /// from 1; every delete and move handler ends here.
        /// </summary>
        private void InitCustomShowSlideList(List<int> pageIndexs)
        {
            var list = Find(ItemId.IDC_CustomShowSlideList.ToString(), true) as List;
            if (list == null)
            {
                return ;
            }

            list.RemoveAll();
            int index = 0;

            foreach (int pageIndex in pageIndexs)
            {
                list.AddItem(CreateListData(index++, pageIndex));
            }
        }

        // 方法 - 辅助函数
        private string GetPageTitle(int index)
        {
            // Looks up the per-slide set by page index in the presentation array and returns its
            // title, or null when the array or that slide's set is missing.
            if (Set.ItemExist((int)ItemId.IDC_PresentationSlideListData) == false)
            {
                return null;
            }

            HncParameterSetModule.HncParameterArray array = Set.GetItemArray((int)ItemId.IDC_PresentationSlideListData);
            HncParameterSetModule.HncParameterSet set = array.GetItemSet(index);
            if (set != null)
            {
                return set.GetString((int)ItemId.IDC_PresentationSlideListDataItemTitle);
            }

            return null;
        }

        /// <summary>
        /// A slide counts as hidden when its hidden field is non-zero; missing data is treated as
        /// not hidden.
        /// </summary>
        private bool IsHiddenPage(int index)
        {
            if (Set.ItemExist((int)ItemId.IDC_PresentationSlideListData) == false)
            {
                return false;
            }

            HncParameterSetModule.HncParameterArray array = Set.GetItemArray((int)ItemId.IDC_PresentationSlideListData);
            HncParameterSetModule.HncParameterSet set = array.GetItemSet(index);
            if (set != null)
            {
                int value = set.GetInt((int)ItemId.IDC_PresentationSlideListDataItemHidden);
                return value != 0;
            }

            return false;
        }

        // 事件相关方法
        private void OnCommandInsertList()
        {
            // Appends the selected presentation slides to the end of the custom show; the same
            // slide may be added more than once.
            var sourceList = Find(ItemId.IDC_PresentationSlideList.ToString(), true) as List;
            if (sourceList == null)
            {
                return ;
            }

            var dstList = Find(ItemId.IDC_CustomShowSlideList.ToString(), true) as List;
            if (dstList == null)
            {
                return ;
            }

            // Clearing the selection first leaves only the new items selected once SelectedIndexes
            // is set below.
            dstList.SelectedIndex = -1;

            IList<int> indexes = sourceList.SelectedIndexes;
            IList<int> addIndexes = new List<int>();
            int index = dstList.ItemsCount;

            foreach (int pageIndex in indexes)
            {
                dstList.AddItem(CreateListData(index, pageIndex));
                // Records each new item's position so the freshly added items end up selected;
                // with 3 existing items and 2 added, positions 3 and 4 are selected.
                addIndexes.Add(dstList.ItemsCount - 1);
                index++;
            }

            dstList.SelectedIndexes = addIndexes;

            // 更新按钮使能性
            EnableButtons();
        }

        private void OnCommandDeleteList()
        {
            var dstList = Find(ItemId.IDC_CustomShowSlideList.ToString(), true) as List;
            if (dstList == null)
            {
                return ;
            }

            // Removal runs from the last entry in the selection back to the first, so, for a
            // selection in ascending order, earlier positions are not shifted by a removal before
            // they are used.
            IList<int> indexes = dstList.SelectedIndexes;
            for (int i = indexes.Count - 1; i >= 0; i--)
            {
                int index = indexes[i];
                dstList.RemoveItemAt(index);
            }

            // The survivors are rebuilt rather than kept because their captions still show their
            // old running numbers.
            var pageIndexes = new List<int>();
            for (int i = 0; i < dstList.ItemsCount; i++)
            {
                pageIndexes.Add((int)dstList.GetItemAt(i).Tag);
            }

            InitCustomShowSlideList(pageIndexes);

            dstList.SelectedIndex = -1;

            // 更新按钮使能性
            EnableButtons();
        }

        private void OnCommandMoveFirst()
        {
            var list = Find(ItemId.IDC_CustomShowSlideList.ToString(), true) as List;
            if (list == null)
            {
                return ;
            }

            var pageIndexes = new List<int>();
            IList<int> moveIndexes = new List<int>();
            IList<int> indexes = list.SelectedIndexes;

            // Removes the selected items from the last back to the first, so moveIndexes holds
            // their page indexes in reverse of the selection order.
            for (int i = indexes.Count - 1; i >= 0; i--)
            {
                int index = indexes[i];
                Data data = list.GetItemAt(index);
                moveIndexes.Add((int)data.Tag);
                list.RemoveItemAt(index);
            }

            for (int i = 0; i < list.ItemsCount; i++)
            {
                pageIndexes.Add((int)list.GetItemAt(i).Tag);
            }

            var dataIndexes = new List<int>();
            int dataIndex = 0;
            // Inserting each at position 0 reverses that reversal, so the moved items keep their
            // relative order at the top; tags collected as [D, C] give [C, D, ...], and positions
            // 0..n-1 are selected.
            foreach (int pageIndex in moveIndexes)
            {
                pageIndexes.Insert(0, pageIndex);
                dataIndexes.Add(dataIndex);
                dataIndex++;
            }

            InitCustomShowSlideList(pageIndexes);
            list.SelectedIndexes = dataIndexes;

            // 更新按钮使能性
            EnableButtons();
        }

        private void OnCommandMoveUp()
        {
            var list = Find(ItemId.IDC_CustomShowSlideList.ToString(), true) as List;
            if (list == null)
            {
                return ;
            }

            // Starts above any real position so the loop leaves selectIndex at the lowest selected
            // position.
            int selectIndex = list.ItemsCount;
            var pageIndexes = new List<int>();
            IList<int> moveIndexes = new List<int>();
            IList<int> indexes = list.SelectedIndexes;

            for (int i = indexes.Count - 1; i >= 0; i--)
            {
                int index = indexes[i];
                Data data = list.GetItemAt(index);
                moveIndexes.Add((int)data.Tag);
                list.RemoveItemAt(index);

                if (selectIndex > index)
                {
                    selectIndex = index;
                }
            }

            // The block goes in one slot above its first item, clamped to 0 when that item was
            // already first.
            selectIndex--;
            if (selectIndex < 0)
            {
                selectIndex = 0;
            }
                
            for (int i = 0; i < list.ItemsCount; i++)
            {
                pageIndexes.Add((int)list.GetItemAt(i).Tag);
            }

            int addSelectIndex = selectIndex;
            var dataIndexes = new List<int>();

            // All moved tags go in at the same slot, and since they were collected in reverse, the
            // last insert lands first and order is kept. With A, B, C, D and C, D selected:
            // remaining A, B, slot 1, giving A, C, D, B with 1 and 2 selected.
            foreach (int pageIndex in moveIndexes)
            {
                pageIndexes.Insert(selectIndex, pageIndex);
                dataIndexes.Add(addSelectIndex);
                addSelectIndex++;
            }

            InitCustomShowSlideList(pageIndexes);
            list.SelectedIndexes = dataIndexes;

            // 更新按钮使能性
            EnableButtons();
        }

        private void OnCommandMoveDown()
        {
            var list = Find(ItemId.IDC_CustomShowSlideList.ToString(), true) as List;
            if (list == null)
            {
                return ;
            }

            // Starts below any real position so the loop leaves selectIndex at the highest
            // selected position.
            int selectIndex = -1;
            var pageIndexes = new List<int>();
            IList<int> moveIndexes = new List<int>();
            IList<int> indexes = list.SelectedIndexes;
            for (int i = indexes.Count - 1; i >= 0; i--)
            {
                int index = indexes[i];
                Data data = list.GetItemAt(index);
                moveIndexes.Add((int)data.Tag);
                list.RemoveItemAt(index);

                if (selectIndex < index)
                {
                    selectIndex = index;
                }
            }

            // Turns the highest selected position into the slot one past where the block's first
            // item would sit among the remaining items. With A, B, C, D and A, B selected: max 1,
            // then 1 - 1 + 1 = 1, giving C, A, B, D with 1 and 2 selected.
            selectIndex -= (indexes.Count - 1);
            selectIndex++;
            // Clamping to ItemsCount lets the block be appended when it would pass the end.
            if (selectIndex >= list.ItemsCount)
            {
                selectIndex = list.ItemsCount;
            }
            
            for (int i = 0; i < list.ItemsCount; i++)
            {
                pageIndexes.Add((int)list.GetItemAt(i).Tag);
            }

            var dataIndexes = new List<int>();
            int addSelectIndex = selectIndex;

            foreach (int pageIndex in moveIndexes)
            {
                pageIndexes.Insert(selectIndex, pageIndex);
                dataIndexes.Add(addSelectIndex);
                addSelectIndex++;
            }

            InitCustomShowSlideList(pageIndexes);
            list.SelectedIndexes = dataIndexes;

            // 更新按钮使能性
            EnableButtons();
        }

        private void OnCommandMoveLast()
        {
            var list = Find(ItemId.IDC_CustomShowSlideList.ToString(), true) as List;
            if (list == null)
            {
                return ;
            }

            var pageIndexes = new List<int>();
            IList<int> moveIndexes = new List<int>();
            IList<int> indexes = list.SelectedIndexes;

            for (int i = indexes.Count - 1; i >= 0; i--)
            {
                int index = indexes[i];
                Data data = list.GetItemAt(index);
                moveIndexes.Add((int)data.Tag);
                list.RemoveItemAt(index);
            }

            for (int i = 0; i < list.ItemsCount; i++)
            {
                pageIndexes.Add((int)list.GetItemAt(i).Tag);
            }

            var dataIndexes = new List<int>();
            // moveIndexes is in reverse selection order, so reading it backwards appends the moved
            // slides in their original order and selects their new positions at the end.
            for (int i = moveIndexes.Count - 1; i >= 0; i--)
            {
                pageIndexes.Add(moveIndexes[i]);
                dataIndexes.Add(pageIndexes.Count - 1);
            }

            InitCustomShowSlideList(pageIndexes);
            list.SelectedIndexes = dataIndexes;

            // 更新按钮使能性
            EnableButtons();
        }

        /// <summary>
        /// An index past the end selects the last item; on an empty list that is -1, which clears
        /// the selection.
        /// </summary>
        private void SelectListIndex(int index)
        {
            var dstList = Find(ItemId.IDC_CustomShowSlideList.ToString(), true) as List;
            if (dstList == null)
            {
                return ;
            }

            if (index < dstList.ItemsCount)
            {
                dstList.SelectedIndex = index;
            }
            else
            {
                dstList.SelectedIndex = dstList.ItemsCount - 1;
            }
        }

        /// <summary>
        /// Picks one of four format strings by hidden state and whether a title exists; the first
        /// argument is the 1-based position in the list, the second the title or the 1-based slide
        /// number. If the format string is empty, the caption is left unset.
        /// </summary>
        private Data CreateListData(int index, int pageIndex)
        {
            string title = GetPageTitle(pageIndex);
            var newData = new Data(null, null, null);
            if (IsHiddenPage(pageIndex))
            {
                if (string.IsNullOrEmpty(title))
                {
                    string text = Engine.StringManager.GetFormatString("IDS_HideNumSlideNoTitle");
                    if (string.IsNullOrEmpty(text) == false)
                    {
                        newData.Caption = string.Format(text, index + 1, pageIndex + 1);
                    }
                }
                else
                {
                    string text = Engine.StringManager.GetFormatString("IDS_HideNumSlide");
                    if (string.IsNullOrEmpty(text) == false)
                    {
                        newData.Caption = string.Format(text, index + 1, title);
                    }
                }
            }
            else
            {
                if (string.IsNullOrEmpty(title))
                {
                    string text = Engine.StringManager.GetFormatString("IDS_ShowNumSlideNoTitle");
                    if (string.IsNullOrEmpty(text) == false)
                    {
                        newData.Caption = string.Format(text, index + 1, pageIndex + 1);
                    }
                }
                else
                {
                    string text = Engine.StringManager.GetFormatString("IDS_ShowNumSlide");
                    if (string.IsNullOrEmpty(text) == false)
                    {
                        newData.Caption = string.Format(text, index + 1, title);
                    }
                }
            }

            // Tag is the only link back to the slide: OnOK, delete and the move handlers all read
            // the page index from here.
            newData.Tag = pageIndex;
            return newData;
        }

        /// <summary>
        /// Returns true when some existing show name equals newName exactly, using an ordinal,
        /// case-sensitive string comparison.
        /// </summary>
        private bool FindShowConfigName(string newName)
        {
            HncParameterSetModule.HncParameterArray showConfigArray = Set.GetItemArray((int)CreateCustomShowDlg.ItemId.IDC_CustomShowListData);
            int count = showConfigArray.GetCount();
            for (int i = 0; i < count; i++)
            {
                string name = showConfigArray.GetString(i);
                if (newName == name)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// True while editing an existing show; set by InitTitle and read by OnOK to skip the
        /// duplicate-name check.
        /// </summary>
        private bool IsEdit { get; set; }
        #endregion
    }
}
