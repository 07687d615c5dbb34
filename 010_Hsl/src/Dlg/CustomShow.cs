/*
 * Holds two dialogs for slide-show custom shows. CustomShowDlg lists the show names stored as a
 * string array in the Set and keeps the selected index in Set item 4. It passes New, Edit,
 * Duplicate and Delete to subscribers of its routed events. After a subscriber runs, it rebuilds
 * the list from the Set, restores a selection and updates its buttons, so the list changes only if
 * the subscriber changed that Set array. CustomShowHyperlinkDlg fills its list from the current
 * frame's custom shows, and on OK writes the chosen index and a return-page flag to the Set.
 */
using System;
using System.Collections.Generic;
using HncParameterSetModule;
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;

namespace Hsl.Dlg
{
    #region CustomShowDlg

    /// <summary>
    /// The real operations come from subscribers of the four events; a button whose event has no
    /// subscriber does nothing.
    /// </summary>
    internal sealed class CustomShowDlg : ParameterSetDlg
    {
        #region Events Routed

        public event System.Windows.RoutedEventHandler ExecuteNew;
        public event System.Windows.RoutedEventHandler ExecuteEdit;
        public event System.Windows.RoutedEventHandler ExecuteDuplicate;
        public event System.Windows.RoutedEventHandler ExecuteDelete;
        #endregion

        /// <summary>
        /// Item number under SetId.Main that holds the selected list index; both the binder in
        /// SetupBinder and UpdateSetData_CustomShowList use it.
        /// </summary>
        private const int SelectedCustomShowItem = 4;

        /// <summary>
        /// Guards Dispose so that a second call returns at once.
        /// </summary>
        private bool disposed;

        public CustomShowDlg(Engine engine)
            : base(engine, "hshow_custom_show_dlg.xml")
        {
        }

        /// <summary>
        /// Events are released only on a disposing call, before base disposal, and the flag is set
        /// last.
        /// </summary>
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

        private void UnregisterEvent()
        {
            ExecuteNew.Dispose();
            ExecuteEdit.Dispose();
            ExecuteDuplicate.Dispose();
            ExecuteDelete.Dispose();
        }

        /// <summary>
        /// Order: the list is filled before it is bound and wired; the first item, if any, is
        /// selected and stored; then the buttons follow that selection, so with nothing selected
        /// Edit, Duplicate, Delete and OK start disabled.
        /// </summary>
        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            InitCtrl();
            SetupBinder();
            InitCommanding();
            InitSelectListIndex();
            EnableButtons();
            SetFocus(ItemId.IDC_NewButton.ToString());
        }

        private void List_Commanding(object sender, EventArgs e)
        {
            EnableButtons();
        }

        /// <summary>
        /// All four buttons share this handler, which dispatches on the control Id; that Id must
        /// equal the ItemId member name that nameof gives.
        /// </summary>
        private void Btn_Commanding(object sender, EventArgs e)
        {
            var button = sender as Button;
            if (button == null) return;

            switch (button.Id)
            {
                case nameof(ItemId.IDC_NewButton):
                    OnCommandNew();
                    break;
                case nameof(ItemId.IDC_EditButton):
                    OnCommandEdit();
                    break;
                case nameof(ItemId.IDC_DuplicateButton):
                    OnCommandDuplicate();
                    break;
                case nameof(ItemId.IDC_DeleteButton):
                    OnCommandDelete();
                    break;
            }
        }

        private void InitCtrl()
        {
            InitCustomShowList();
        }

        // Binder 补充方法。(1/2)
        private void SetupBinder()
        {
            var control = Find(ItemId.IDC_CustomShowList.ToString(), true) as ISelectEditable;
            if (control == null)
                return;
            
            Binder.BindSelect(control, Set, (int)SetId.Main, SelectedCustomShowItem);
        }
        
        /// <returns>
        /// 无返回值
        /// </returns>
        /// <remarks>
        /// 添加控件的事件处理方法。(2/2)
        /// </remarks>
        private void InitCommanding()
        {
            var showList = Find(ItemId.IDC_CustomShowList.ToString(), true) as List;
            if (showList != null)
            {
                showList.Commanding += List_Commanding;
            }
            var newButton = Find(ItemId.IDC_NewButton.ToString(), true) as Button;
            if (newButton != null)
            {
                newButton.Commanding += Btn_Commanding;
            }
            var editButton = Find(ItemId.IDC_EditButton.ToString(), true) as Button;
            if (editButton != null)
            {
                editButton.Commanding += Btn_Commanding;
            }
            var duplicateButton = Find(ItemId.IDC_DuplicateButton.ToString(), true) as Button;
            if (duplicateButton != null)
            {
                duplicateButton.Commanding += Btn_Commanding;
            }
            var deleteButton = Find(ItemId.IDC_DeleteButton.ToString(), true) as Button;
            if (deleteButton != null)
            {
                deleteButton.Commanding += Btn_Commanding;
            }
        }


        // 初始化默认选项。
        private void InitSelectListIndex()
        {
            var showList = Find(ItemId.IDC_CustomShowList.ToString(), true) as List;
            if (showList == null)
                return;

            // Only a non-empty list gets a default: index 0 is selected and written to the Set.
            if (showList.ItemsCount > 0)
            {
                SelectListIndex(0);
                UpdateSetData_CustomShowList();
            }
        }


        // Btn状态维护。
        private void EnableButtons()
        {
            var showList = Find(ItemId.IDC_CustomShowList.ToString(), true) as List;
            if (showList == null)
                return;

            var enableButtons = true;
            // A selection enables all four controls, and no selection disables Edit, Duplicate,
            // Delete and OK together; New is left as it is.
            if (showList.SelectedIndex == -1)
                enableButtons = false;

            var edit = Find(ItemId.IDC_EditButton.ToString(), true) as Button;
            if (edit != null)
                edit.IsEnabled = enableButtons;

            var duplicate = Find(ItemId.IDC_DuplicateButton.ToString(), true) as Button;
            if (duplicate != null)
                duplicate.IsEnabled = enableButtons;

            var delete = Find(ItemId.IDC_DeleteButton.ToString(), true) as Button;
            if (delete != null)
                delete.IsEnabled = enableButtons;

            var dialogButton = Find("IDC_Ok", true) as DialogButton;
            if (dialogButton != null)
                dialogButton.IsEnabled = enableButtons;
        }

        // 设置指定控件的Focus。
        private void SetFocus(string id)
        {
            var ctrl = Find(id, true) as Widget;
            if (ctrl != null)
                ctrl.Focus();
        }

        /// <returns>
        /// 无返回值
        /// </returns>
        /// <remarks>
        ///	将 HncParameterSetModule.HncParameterSet 的幻灯片自定义放映数组数据填充到List中。
        /// </remarks>
        private void InitCustomShowList()
        {
            var showList = Find(ItemId.IDC_CustomShowList.ToString(), true) as List;
            if (showList == null)
                return;

            // Without the array item, the list is left as it is rather than cleared.
            if (!Set.ItemExist((int) ItemId.IDC_CustomShowListData))
                return;

            // The list is cleared first, so the rebuild after each command replaces the entries
            // instead of adding to them; each entry carries only text.
            showList.RemoveAll();
            var constArray = Set.GetItemArray((int) ItemId.IDC_CustomShowListData);
            var count = constArray.GetCount();
            for (var i = 0; i < count; i++)
            {
                var newData = new Data(constArray.GetString(i), null, null);
                showList.AddItem(newData);
            }
        }

        /// <summary>
        /// The event is raised with the list as sender and null args. After the rebuild, the last
        /// item is selected, where the new show is expected to appear.
        /// </summary>
        private void OnCommandNew()
        {
            var showList = Find(ItemId.IDC_CustomShowList.ToString(), true) as List;
            if (showList == null)
                return;

            if (ExecuteNew != null)
            {
                ExecuteNew(showList, null);
                InitCustomShowList();
                SelectListIndex(showList.ItemsCount - 1);
                UpdateSetData_CustomShowList();
                EnableButtons();
            }
        }

        /// <summary>
        /// The index is read before the event because the rebuild loses the selection; it is then
        /// restored, clamped by SelectListIndex.
        /// </summary>
        private void OnCommandEdit()
        {
            var showList = Find(ItemId.IDC_CustomShowList.ToString(), true) as List;
            if (showList == null)
                return;

            if (ExecuteEdit != null)
            {
                var index = showList.SelectedIndex;
                ExecuteEdit(showList, null);
                InitCustomShowList();
                SelectListIndex(index);
                UpdateSetData_CustomShowList();
                EnableButtons();
            }
        }

        /// <summary>
        /// Same steps as New: the copy is expected at the end, so the last item is selected.
        /// </summary>
        private void OnCommandDuplicate()
        {
            var showList = Find(ItemId.IDC_CustomShowList.ToString(), true) as List;
            if (showList == null)
                return;

            if (ExecuteDuplicate != null)
            {
                ExecuteDuplicate(showList, null);
                InitCustomShowList();
                SelectListIndex(showList.ItemsCount - 1);
                UpdateSetData_CustomShowList();
                EnableButtons();
            }
        }

        /// <summary>
        /// The old index is kept. For example, with 3 items and index 2 deleted, the rebuilt list
        /// has 2 items, so SelectListIndex(2) takes the else branch and selects index 1.
        /// </summary>
        private void OnCommandDelete()
        {
            var showList = Find(ItemId.IDC_CustomShowList.ToString(), true) as List;
            if (showList == null)
                return;

            if (ExecuteDelete != null)
            {
                var index = showList.SelectedIndex;
                ExecuteDelete(showList, null);
                InitCustomShowList();
                SelectListIndex(index);
                UpdateSetData_CustomShowList();
                EnableButtons();
            }
        }

        /// <summary>
        /// Writes the current index to item 4, which is -1 when nothing is selected; it is called
        /// after each selection made in code.
        /// </summary>
        private void UpdateSetData_CustomShowList()
        {
            var showList = Find(ItemId.IDC_CustomShowList.ToString(), true) as List;
            if (showList == null)
                return;

            Set.SetInt((int)SetId.Main, SelectedCustomShowItem, showList.SelectedIndex);
        }

        /// <summary>
        /// An index below the count is used as given, -1 included; a larger one falls back to the
        /// last item, which is -1 for an empty list.
        /// </summary>
        private void SelectListIndex(int index)
        {
            var showList = Find(ItemId.IDC_CustomShowList.ToString(), true) as List;
            if (showList == null)
                return;

            if (index < showList.ItemsCount)
            {
                showList.SelectedIndex = index;
            }
            else
            {
                showList.SelectedIndex = showList.ItemsCount - 1;
            }
        }


        public enum SetId
        {
            Main,
        }

        /// <summary>
        /// IDC_CustomShowListData (5) is used only as a Set item number for the array of show
        /// names; the other members also serve as control ids.
        /// </summary>
        public enum ItemId
        {
            None = -1,
            IDC_CustomShowList,
            IDC_NewButton,
            IDC_EditButton,
            IDC_DuplicateButton,
            IDC_DeleteButton,
            IDC_CustomShowListData,
        }
    }
    #endregion



    #region CustomShowHyperlinkDlg
    
    /// <summary>
    /// Picks a custom show as a hyperlink target. Unlike CustomShowDlg, it reads the names from the
    /// current frame, not from the Set, and binds nothing.
    /// </summary>
    class CustomShowHyperlinkDlg : ParameterSetDlg
    {
        /// <summary>
        /// Set item numbers: 8 under SetId.Main for the chosen index, and 6 under set 1 for the
        /// return-page flag.
        /// </summary>
        private const int SelectedCustomShowItem = 8;
        private const int ReturnPageSetId = 1;
        private const int ReturnPageItem = 6;

        #region InitDialog

        public CustomShowHyperlinkDlg(Engine engine)
            : base(engine, "hshow_custom_show_hyperlink_dlg.xml")
        {
        }

        /// <summary>
        /// If the list or the current frame is missing, this returns early, before OK is disabled.
        /// Otherwise names are added in frame order from 0 to count-1, so a list index matches a
        /// custom show index.
        /// </summary>
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            // InitList
            var showList = Find(ItemId.IDC_CustomShowList.ToString(), true) as List;
            if (showList == null)
                return;

            var frame = HslApp.Instance.Current;
            if (frame == null)
                return;

            var nCustomShowCount = frame.GetCustomShowsCount();
            for (var i = 0; i < nCustomShowCount; ++i)
            {
                var szCustomShow = frame.GetCustomShowsName(i);
                showList.AddItem(new Data(szCustomShow, null, null));
            }
            // The handler is attached after the list is filled, and OK starts disabled until a
            // selection arrives.
            showList.Commanding += new EventHandler(CustomShowList_Commanding);

            // OK Button
            var dbtn = Find("IDC_Ok", true) as DialogButton;
            if (dbtn != null)
                dbtn.IsEnabled = false;
        }

        #endregion

        /// <summary>
        /// Recomputes OK on each list command from whether an index is selected; senders that are
        /// not a List are ignored.
        /// </summary>
        private void CustomShowList_Commanding(object sender, EventArgs e)
        {
            if (sender is List)
            {
                var showList = sender as List;
                var bEnableOK = true;
                if (showList.SelectedIndex == -1)
                    bEnableOK = false;

                // OK Button
                var dialogButton = Find("IDC_Ok", true) as DialogButton;
                if (dialogButton != null)
                    dialogButton.IsEnabled = bEnableOK;
            }
        }

        #region Event

        /// <summary>
        /// Without the list, OK closes with nothing written. Otherwise the index is stored as a
        /// uint, and the checkbox writes 1 or 0; an indeterminate (null) state writes nothing, so
        /// item 6 keeps its value.
        /// </summary>
        protected override void OnOK()
        {
            var showList = Find(ItemId.IDC_CustomShowList.ToString(), true) as List;
            if (showList == null)
            {
                base.OnOK();
                return;
            }
            
            //获取需要跳转的幻灯片自定义放映索引
            Set.SetUInt((int)SetId.Main, SelectedCustomShowItem, (uint)showList.SelectedIndex);

            var check = Find(ItemId.IDC_Check_ReturnPage.ToString(), true) as Check;
            if (check != null)
            {
                if (check.IsChecked != null)
                    Set.SetUInt(ReturnPageSetId, ReturnPageItem, check.IsChecked.Value ? (uint)1 : 0);
            }

            base.OnOK();
        }

        #endregion Event

        public enum SetId
        {
            Main
        }

        /// <summary>
        /// Besides control ids, two members carry set values: SelectIndex equals SetId.Main (0) and
        /// ReturnPageHotKeyNone equals ReturnPageSetId (1).
        /// </summary>
        public enum ItemId
        {
            None = -1,
            IDC_CustomShowList,
            IDC_Check_ReturnPage,
            SelectIndex = (int)SetId.Main,
            ReturnPageHotKeyNone = ReturnPageSetId,
        }
    }

    #endregion CustomShowHyperlinkDlg
}
