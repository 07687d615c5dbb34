/*
 * Lets the user keep a list of named cell ranges that may be edited under sheet protection, each
 * with an optional password hash. The list is a three-column list view that mirrors an item array
 * in the dialog's parameter set. OnInitDialog loads the rows from the set. The New and Modify
 * buttons open AllowEditRangesNewDlg and write its result back into a row, and Delete removes a
 * row. Each such change sets isChanged, which enables Apply and lets PRListViewToParameterSet
 * rebuild the array on Apply, OK or the sheet-protection button.
 */
namespace Hcl.Dialog
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    using Hnc.Controls;
    using Hnc.Controls.Views;
    using Hnc.Controls.Widgets;
    using Hnc.Controls.Native;


    internal class AllowEditRangesDlg : HclParameterSetDlg
    {
        /// <summary>
        /// 통합 문서의 alloedit rangs를 actionpane과 연결하기 위함
        /// </summary>
        public event Func<string> GetSelection;
        /// <summary>
        /// Raised by Apply after the rows were written to the set; a true result counts the changes
        /// as applied and clears isChanged.
        /// </summary>
        public event Func<bool> ChangedApply;
        /// <summary>
        /// Raised by the sheet-protection button after the dialog has already gone through OnOK, so
        /// the host's protection step follows the committed rows.
        /// </summary>
        public event Action ShowSheetProtection;

        /// <summary>
        /// 보호 버튼 인덱스 항목
        /// </summary>
        private const int ProtectionButtonIndexId = 16385;

        /// <summary>
        /// 전체 범위 배열 항목
        /// </summary>
        private const int AllRangesId = 16386;

        /// <summary>
        /// 범위 이름 항목
        /// </summary>
        private const int RangeNameId = 16387;

        /// <summary>
        /// 범위 항목
        /// </summary>
        private const int RangesId = 16388;

        /// <summary>
        /// 비밀번호 항목
        /// </summary>
        private const int PasswordId = 16389;

        /// <summary>
        /// 값이 변경되었는지
        /// </summary>
        private bool isChanged = false;

        /// <summary>
        /// AllowEditRangesDlg
        /// </summary>
        public enum RangeId
        {
            None = -1,

            /// <summary>
            /// The numbers match the list view columns the code reads: 0 name, 1 range text, 2
            /// password hash.
            /// </summary>
            ID_Name = 0,
            ID_Range = 1,
            ID_Password = 2,
        }

        /// <summary>
        /// HncList
        /// </summary>
        private Hnc.Controls.Widgets.ListView listView;

        #region ctor & Dispose

        /// <summary>
        /// AllowEditRangesDlg 생성자
        /// </summary>
        public AllowEditRangesDlg(Engine engine)
            : base(engine, "hcell_allow_edit_ranges_dlg.xml")
        {
        }

        /// <summary>
        /// AllowEditRangesDlg dispose
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// window의 style을 가져옴
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        /// <summary>
        /// window의 style을 설정 함
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="nIndex"></param>
        /// <param name="dwNewLong"></param>
        /// <returns></returns>
        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// disposing flag에 상관없이 자원을 반환한다.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // A second Dispose returns here, so the handlers are cleared and the base is disposed
            // only once.
            if (this.disposed)
            {
                return;
            }

            if (disposing)
            {
                // The three event handler lists are cleared only on an explicit Dispose; a call
                // with false skips this.
                this.UnregisterEvent();
            }

            base.Dispose(disposing);

            this.disposed = true;
        }

        /// <summary>
        /// 등록해제 이벤트 핸들러
        /// </summary>
        private void UnregisterEvent()
        {
            this.GetSelection = null;
            this.ChangedApply = null;
            this.ShowSheetProtection = null;
        }
        #endregion

        #region [Initialize]

        /// <summary>
        /// 대화상자의 컨트롤 초기화가 끝난 후에 실행되는 protected virtual 함수
        /// </summary>
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            //  HncList
            this.listView = this.Find("IDC_RangeProtectionList", true) as Hnc.Controls.Widgets.ListView;
            // Starts from an empty list so that rows come only from the parameter set;
            // ParameterSetToPRListView leaves it empty when the set has no range array.
            this.listView.Clear();
            // Any command on the list enables Modify and Delete without checking for a selected
            // row; both handlers check the selection themselves.
            this.listView.Commanding += this.ListView_Commanding;

            //  버튼 이벤트 Action 핸들러
            var applyButton = this.Find("IDC_Apply", true) as Button;
            applyButton.Commanding += this.OnApply_Executor;

            var newRangeDlgButton = this.Find("IDC_NewRangeDlg", true) as Button;
            newRangeDlgButton.Commanding += this.NewRangeDlg_Executor;

            var modifyRangeDlgButton = this.Find("IDC_ModifyRangeDlg", true) as Button;
            modifyRangeDlgButton.Commanding += this.ModifyRangeDlg_Executor;

            var deleteButton = this.Find("IDC_Delete", true) as Button;
            deleteButton.Commanding += this.OnDelete_Executor;

            var protectionSheetDlgButton = this.Find("IDC_ProtectionSheetDlg", true) as Button;
            protectionSheetDlgButton.Commanding += this.protectionSheetDlg_Executor;

            ////최초 대화이후에 버튼의 상태는 listview -1/0/이상에 따라 변경함
            this.ParameterSetToPRListView();

            // Apply starts disabled because isChanged is still false; Modify and Delete are
            // enabled only when at least one row was loaded.
            if (this.listView != null)
            {
                var setEnabled = this.listView.RowCount > 0 ? true : false;
                this.SetEnableButtonGroup(setEnabled, this.isChanged);
            }
        }

        private void ListView_Commanding(object sender, EventArgs e)
        {
            this.SetEnableButtonGroup(true, this.isChanged);
        }

        #endregion

        #region [Event Executor]
        /// <summary>
        /// listview 버튼 그룹 enabled true/false
        /// </summary>
        /// <param name="setEnabled">
        ///  true일 경우 listview에 row가 1이상일 경우 listview row 0 이상일 경우 true,
        /// -1일 경우 
        /// </param>
        /// <param name="isChanged">listview 값 변경 여부</param>
        private void SetEnableButtonGroup(bool setEnabled, bool isChanged)
        {
            // Apply follows isChanged, while Modify and Delete follow setEnabled; a button missing
            // from the layout is skipped.
            var applyButton = this.Find("IDC_Apply", true) as Button;
            if (applyButton != null)
            {
                applyButton.IsEnabled = isChanged;
            }

            var modifyRangeDlgButton = this.Find("IDC_ModifyRangeDlg", true) as Button;
            if (modifyRangeDlgButton != null)
            {
                modifyRangeDlgButton.IsEnabled = setEnabled;
            }

            var deleteButton = this.Find("IDC_Delete", true) as Button;
            if (deleteButton != null)
            {
                deleteButton.IsEnabled = setEnabled;
            }
        }

        protected override void OnOK()
        {
            // Commits the rows to the set before closing; when nothing changed, the set is left as
            // it was loaded.
            this.PRListViewToParameterSet();
            base.OnOK();
        }

        private void OnApply_Executor(object sender, EventArgs e)
        {
            // Nothing happens when the list is unchanged, because the write step returns false and
            // writes nothing.
            if (this.PRListViewToParameterSet())
            {
                // On success, the ProtectionButtonIndexId item that the write step set to 1 goes
                // back to 0 and isChanged is cleared, which disables Apply. If the host returns
                // false, both stay as they are and Apply remains enabled.
                if (this.ChangedApply())
                {
                    this.isChanged = false;
                    this.Set.SetUInt(ProtectionButtonIndexId, 6, 0);
                }

                var setEnabled = this.listView.RowCount > 0 ? true : false;
                this.SetEnableButtonGroup(setEnabled, this.isChanged);
                (this.Find("IDC_NewRangeDlg", true) as Button).Focus();
            }
        }

        /// <summary>
        /// Returns true when some row's name equals rangeName exactly (ordinal, case-sensitive),
        /// except that a rangeName equal to beforeName never counts. With rows Sales and Cost,
        /// ("Cost", "Sales") is true and ("Cost", "Cost") is false. A null beforeName makes every
        /// match count.
        /// </summary>
        public bool FindProtectedRangeByName(string rangeName, string beforeName)
        {
            
            var rowCount = this.listView.RowCount;
            for (var i = 0; i < rowCount; ++i)
            {
                var name = listView.GetItem(i, 0, false) as string;
                if (rangeName.Equals(name) && !rangeName.Equals(beforeName))
                {
                    return true;
                }
            }

            return false;
        }

        private void NewRangeDlg_Executor(object sender, EventArgs e)
        {
            // The selection is remembered before the list changes so it can be restored after the
            // row is added.
            var nSelIdx = this.listView.SelectedIndex;
            // This dialog stays hidden while the child is shown and is shown again afterwards,
            // whatever the child's result.
            this.HideWindow(false);
            var newDlg = new AllowEditRangesNewDlg(Engine, this, true);
            newDlg.Marker = this.Marker;
            newDlg.SetOwner(this);
            // The child starts with the first free default name and, as its range, the text the
            // host returns for the current selection.
            newDlg.name = this.MakeProtectedRangeName();
            newDlg.ranges = this.GetSelection();

            if (newDlg.ShowDialog() == true)
            {
                // The new row is appended with the child's name, range text and password hash,
                // which is 0 when there is no password.
                listView.AddRow(new object[]
                {
                    newDlg.name,
                    newDlg.ranges,
                    newDlg.password
                });
                //행이 변경되었으므로... isChanged = true;
                this.isChanged = true;
                this.SetEnableButtonGroup(true, this.isChanged);
                // With no earlier selection the first row is selected; otherwise the earlier index
                // is kept, which still points at the same row because the new one went to the end.
                if (nSelIdx == -1)
                {
                    this.listView.SelectedIndex = 0;
                }
                else
                {
                    this.listView.SelectedIndex = nSelIdx;
                }
            }

            // SetModalDialog runs before this dialog is shown again; then focus returns to New and
            // the child is disposed.
            this.SetModalDialog();
            this.ShowWindow();

            (this.Find("IDC_NewRangeDlg", true) as Hnc.Controls.Widgets.Button).Focus();
            newDlg.Dispose();
            newDlg = null;
        }

        private void ModifyRangeDlg_Executor(object sender, EventArgs e)
        {
            // Only the first selected row is edited; with no selection nothing opens.
            if (this.listView.SelectedIndexes.Count == 0)
            {
                return;
            }

            var nSelIdx = this.listView.SelectedIndexes[0];
            if (nSelIdx == -1)
            {
                return;
            }

            this.HideWindow(false);

            // False puts the child in edit mode, where a row with a non-zero hash gets a
            // new-password button in place of the entry field.
            var newDlg = new AllowEditRangesNewDlg(Engine, this, false);
            newDlg.Marker = this.Marker;
            newDlg.SetOwner(this);
            newDlg.name = this.listView.GetItem(nSelIdx, 0, false) as string;
            newDlg.ranges = this.listView.GetItem(nSelIdx, 1, false) as string;
            // Column 2 holds the stored hash as a UInt16.
            newDlg.password = System.Convert.ToUInt16(this.listView.GetItem(nSelIdx, 2, false));

            if (newDlg.ShowDialog() == true)
            {
                var selectedData = new object[]{
                    newDlg.name,
                    newDlg.ranges,
                    newDlg.password};

                // Removing and then inserting at the same index keeps the row's position, and the
                // selection is put back on it.
                listView.RemoveRow(nSelIdx);
                listView.InsertRow(selectedData, nSelIdx);
                //행이 변경되었으므로... isChanged = true;
                this.isChanged = true;
                this.SetEnableButtonGroup(true, this.isChanged);
                listView.SelectedIndex = nSelIdx;
            }

            this.SetModalDialog();
            this.ShowWindow();

            (this.Find("IDC_ModifyRangeDlg", true) as Hnc.Controls.Widgets.Button).Focus();
            newDlg.Dispose();
            newDlg = null;
        }

        private void OnDelete_Executor(object sender, EventArgs e)
        {
            if (this.listView.SelectedIndexes.Count == 0)
            {
                return;
            }

            // Only the first selected row is removed; the selection then moves to a row that still
            // exists.
            var selIdx = this.listView.SelectedIndexes[0];
            listView.RemoveRow(selIdx);
            this.isChanged = true;
            if (this.listView != null)
            {
                bool setEnabled;

                // With no rows left, Modify and Delete are disabled, and with one row left it is
                // selected. If the removed row was the last one, selIdx now equals RowCount and
                // the previous row is selected; otherwise the same index now holds the following
                // row. For example, deleting index 3 of 4 rows selects index 2, while deleting
                // index 1 selects the row that was at 2.
                if (this.listView.RowCount == 0)
                {
                    setEnabled = false;
                }
                else if(this.listView.RowCount == 1)
                {
                    this.listView.SelectedIndex = 0;
                    setEnabled = true;
                }
                else if (selIdx == this.listView.RowCount)
                {
                    this.listView.SelectedIndex = --selIdx;
                    setEnabled = true;
                }
                else
                {
                    this.listView.SelectedIndex = selIdx;
                    setEnabled = true;
                }

                this.SetEnableButtonGroup(setEnabled, this.isChanged);
            }
        }

        private void protectionSheetDlg_Executor(object sender, EventArgs e)
        {
            // Closes through OnOK, which writes any pending rows, before the host is asked for
            // sheet protection.
            this.OnOK();
            this.ShowSheetProtection();
        }

        #endregion

        #region [Data]
        /// <summary>
        /// listview -> parameterset
        /// </summary>
        public bool PRListViewToParameterSet()
        {
            // isChanged is set by add, modify and delete and cleared only after a successful
            // apply. While it is false the set is left alone and false is returned, so callers can
            // tell whether anything was written.
            if (!this.isChanged)
            {
                return false;
            }

            // The array is rebuilt from the rows each time, so deleted rows drop out and an empty
            // list stores an empty array.
            var itemArray = new HncParameterSetModule.HncParameterArray(0);
            
            var rowCount = this.listView.RowCount;
            for (var i = 0; i < rowCount; ++i)
            {
                var name = this.listView.GetItem(i, 0, false) as string;
                var range = this.listView.GetItem(i, 1, false) as string;
                // Column 2 holds the hash as a UInt16; 0 is what this dialog uses for a range with
                // no password.
                var hashPassword = System.Convert.ToUInt16(this.listView.GetItem(i, 2, false));

                // Each row becomes one item set keyed by its row position, holding the name, the
                // range text and the 16-bit hash.
                var itemSet = new HncParameterSetModule.HncParameterSet(i);
                itemSet.SetString(RangeNameId, name);
                itemSet.SetString(RangesId, range);
                itemSet.SetUInt(PasswordId, 7, (int)hashPassword);
                itemArray.SetItemSet(i, itemSet);
            }

            // Replaces the whole range array, then sets the ProtectionButtonIndexId item to 1; a
            // successful apply resets it to 0.
            this.Set.SetItemArray(AllRangesId, itemArray);
            this.Set.SetUInt(ProtectionButtonIndexId, 6, 1);
            return true;
        }

        /// <summary>
        /// parameterset -> listview
        /// </summary>
        public void ParameterSetToPRListView()
        {
            // Without a stored array the list is left as it is.
            if (!this.Set.ItemExist(AllRangesId))
            {
                return;
            }

            this.listView.Clear();
            
            var itemArray = this.Set.GetItemArray(AllRangesId);
            {
                var count = itemArray.GetCount();
                for (var i = 0; i < count; ++i)
                {
                    var itemSet = itemArray.GetItemSet(i);

                    var name = itemSet.GetString(RangeNameId);
                    var range = itemSet.GetString(RangesId);
                    // The stored unsigned value is narrowed to UInt16, the type the write step and
                    // the modify dialog convert the column back to.
                    var hashPassword = (UInt16)itemSet.GetUInt(PasswordId);

                    this.listView.AddRow(new object[]
                    {
                        name,
                        range,
                        hashPassword
                    });
                }
            }
        }

        /// <summary>
        /// Appends 1, 2, 3 and so on to the localized range title until no row has that name. With
        /// title T and rows T1 and T3, T1 is taken and T2 is returned.
        /// </summary>
        public string MakeProtectedRangeName()
        {
            var rangeTile = Engine.StringManager.GetString("IDS_Range", ContainerType.Cell);

            int num = 1;
            string newName;
            for (; ; )
            {
                newName = rangeTile + num;
                var find = this.FindProtectedRangeByName(newName, null);
                if (!find)
                {
                    break;
                }

                num++;
            }
            return newName;
        }

        #endregion

        /// <summary>
        /// For each frame with a non-zero handle, reads the value at index -16 with GetWindowLong
        /// and writes it back with bit 134217728 set. The AND with -134217729, that bit's
        /// complement, clears the bit only for the OR to set it again.
        /// </summary>
        private void SetModalDialog()
        {
            //간혹 main window가 파란색으로 나타나는 증상을 해결하기 위해 modal 설정
            IntPtr mainWindow = IntPtr.Zero;

            Dictionary<string, FrameWindow> frameList = HclDlgApp.FrameManager.GetFrames();
            if (frameList != null)
            {
                foreach (var item in frameList.Values)
                {
                    mainWindow = item.GetWindowHandle();
                    if (mainWindow != IntPtr.Zero)
                    {
                        SetWindowLong(mainWindow, -16, (GetWindowLong(mainWindow, -16) & -134217729) | 134217728);
                    }

                }
            }
        }
    }
}
