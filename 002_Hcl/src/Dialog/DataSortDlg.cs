/*
 * Runs a multi-key sort dialog for a spreadsheet range. The range bounds, header sizes and
 * candidate key labels come from the parameter Set, and the chosen keys are written back to it on
 * OK. Each list view row pairs a label-plus-combo Grid, which picks a key column or row inside the
 * range, with a combo that picks ascending, descending or a custom order. Toggling the header and
 * adding a level raise SetSelection and InvalidateRange so the host sheet highlights the data area
 * without its header. On OK the rows become signed 1-based key indexes plus custom-order strings,
 * and an unset or repeated key aborts with a warning.
 */
using System;
using System.Data;
using System.Windows;
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Panels;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using HncOfficeModule;
using HncParameterSetModule;

namespace Hcl.Dialog
{
    #region DataSortDlg

    /// <summary>
    /// 数据排序对话框
    /// </summary>
    public class DataSortDlg : HclParameterSetDlg
    {
        #region 全局定义

        // Windows API 定义
        private const int CB_ERR = -1;

        /// <summary>
        /// Upper bound on sort levels; AddRow disables the add button at this count and DelRow
        /// re-enables it below it.
        /// </summary>
        private const int maxRows = 64;
        /// <summary>
        /// Pixel widths of the two list view columns, used by CreateListViewHeader.
        /// </summary>
        private const int rowColHeaderWidth = 190;
        private const int sortHeaderWidth = 150;
        /// <summary>
        /// Applied alike to the header cells and to the controls of each new row, so the headers
        /// and cells shift together.
        /// </summary>
        private const int leftMargin = -6;

        /// <summary>
        /// Inclusive row and column bounds that OnChangeHeader hands to SetSelection.
        /// </summary>
        public struct _range
        {
            public int nRow1;
            public int nCol1;
            public int nRow2;
            public int nCol2;

            public void Set(int r1, int c1, int r2, int c2)
            {
                nRow1 = r1;
                nCol1 = c1;
                nRow2 = r2;
                nCol2 = c2;
            }
        }

        /// <summary>
        /// Keys into the parameter Set. Every member is cast to int, so ids follow declaration
        /// order from 0 (None is -1). DataSortWarningDlg reads ID_ConvertToNum through this enum
        /// too, so inserting or reordering members changes the ids both dialogs and the host use.
        /// </summary>
        public enum ItemId
        {
            None = -1,
            IDC_SortByRows, // 按行/列排序
            IDC_CaseSensitive, // 区分大小写, 英文相关
            IDC_UseHeader, // 数据包含标题
            ID_ActiveRow, // 活动单元格所在行
            ID_ActiveCol, // 活动单元格所在列
            ID_FirstRowHeight, // 首行高度
            ID_FirstColWidth, // 首列宽度
            ID_RangeRow_1, // 单元格的起始行
            ID_RangeRow_2, // 单元格的结束行
            ID_RangeCol_1, // 单元格的开始列
            ID_RangeCol_2, // 单元格的结束列
            ID_RangeUsedFlag, // 选择区域最右侧使用的列或最下侧使用的行，合并单元格情况下会出现不相同
            ID_Cancel, // 是否撤销上一个命令单击

            ID_HasHeaderRow, // 是否有包含标题的行
            ID_HasHeaderCol, // 是否有包含标题的列

            ID_RowStand, // 用于行排序的标准列表名称
            ID_RowStandUseHeader, // 用于行排序的标准列表名称(包含标题的行)
            ID_ColStand, // 用于列排序的标准列表名称
            ID_ColStandUseHeader, // 用于列排序的标准列表名称(包含标题的列)

            ID_RowHeaderString, // 带有标题的行的名称
            ID_ColHeaderString, // 带有标题的列的名称

            ID_KeyColumns, //排序要按照的n行或列
            ID_KeyStrings, //排序要按照的n行或列的排序方式值

            ID_IsSmartTable, // 智能表格
            ID_ConyToNum, // 文本型数字

            ID_IsAutoFilter, // 筛选排序

            ID_ConvertToNum, // 是否把文本型数字转换成数字类型
        }

        public enum SetId
        {
            Main, // 主信息
        }

        /// <summary>
        /// Raised with the data rectangle (row1, col1, row2, col2) followed by the active cell's
        /// row and column.
        /// </summary>
        public event Action<int, int, int, int, int, int> SetSelection;

        /// <summary>
        /// Raised with the full range, header included, right after SetSelection.
        /// </summary>
        public event Action<int, int, int, int> InvalidateRange;

        /// <summary>
        /// Asked when the last sort-order entry is chosen; a null or empty result makes the combo
        /// fall back to ascending.
        /// </summary>
        public event Func<string> GetUserDefineOrderString;

        // 注册事件, 判断是否存在文本型数字. 若存在则显示提示对话框
        public event Func<HncParameterSet, bool> IsExistTextNumber;

        #endregion

        #region IDisposable Support

        /// <summary>
        /// Layout comes from the named XML resource; the controls are looked up later in
        /// OnInitDialog.
        /// </summary>
        public DataSortDlg(Engine engine) : base(engine, "hcell_data_sort_dlg.xml")
        {
        }

        #region Dispose

        /// <summary>
        /// The disposed flag makes repeated calls a no-op; handlers are detached before the control
        /// references are dropped.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposed) return;
            if (disposing)
            {
                UnregisterEvent();
                bSortByRows = null;
                bUseHeader = null;
                bCaseSensitive = null;
                sortStandardListView = null;
                addButton = null;
                deleteButton = null;
            }
            base.Dispose(disposing);
            disposed = true;
        }

        /// <summary>
        /// Clearing the event fields drops every host subscriber. Each control is null-checked
        /// because Dispose can run before OnInitDialog found it.
        /// </summary>
        private void UnregisterEvent()
        {
            SetSelection = null;
            InvalidateRange = null;
            GetUserDefineOrderString = null;
            IsExistTextNumber = null;
            if (bSortByRows != null)
                bSortByRows.Commanding -= OnSelSortDirection_Commanding;
            if (bUseHeader != null)
                bUseHeader.Commanding -= OnSelHeaderRow_Commanding;
            if (addButton != null)
                addButton.Commanding -= addButton_Commanding;
            if (deleteButton != null)
                deleteButton.Commanding -= deleteButton_Commanding;
            if (sortStandardListView != null && sortStandardListView.dataTable != null)
                sortStandardListView.dataTable.RowDeleted -= dataTable_RowDeleted;
        }

        #endregion

        #endregion

        #region 初始化

        /// <summary>
        /// Order matters: the range fields must be read before InitColtrols, which uses them to
        /// choose the direction and fill the combos. The Commanding handlers are attached only
        /// after that initial state is in place.
        /// </summary>
        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            r1 = Set.GetInt((int)ItemId.ID_RangeRow_1);
            r2 = Set.GetInt((int)ItemId.ID_RangeRow_2);
            c1 = Set.GetInt((int)ItemId.ID_RangeCol_1);
            c2 = Set.GetInt((int)ItemId.ID_RangeCol_2);

            // Index 0 of this selector means sorting by columns and index 1 by rows, throughout
            // the class.
            bSortByRows = Find("IDC_SortByCol", true) as ISelectEditable;
            bUseHeader = Find("IDC_UseHeader", true) as Check;
            bCaseSensitive = Find("IDC_CaseSensitive", true) as Check;
            sortStandardListView = Find("IDC_SortStandard", true) as ListView;
            addButton = Find("IDC_Add", true) as Button;
            deleteButton = Find("IDC_Delete", true) as Button;

            InitColtrols();

            Binder.BindSelect(bSortByRows, Set, (int)ItemId.IDC_SortByRows, 5);
            Binder.BindCheck(bCaseSensitive, Set, (int)ItemId.IDC_CaseSensitive, false);

            bSortByRows.Commanding += OnSelSortDirection_Commanding;
            bUseHeader.Commanding += OnSelHeaderRow_Commanding;
            addButton.Commanding += addButton_Commanding;
            deleteButton.Commanding += deleteButton_Commanding;
        }

        /// <summary>
        /// Applies leftMargin to each header the list view returns for indexes Count down to 1,
        /// skipping nulls.
        /// </summary>
        private void ListViewHeaderMarginChange()
        {
            for (var nCol = sortStandardListView.dataTable.Columns.Count; 0 < nCol; nCol--)
            {
                var header = sortStandardListView.GetColumnHeader(nCol);
                if (header != null)
                {
                    header.Margin = new Thickness(leftMargin, 0, 0, 0);
                }
            }
        }

        /// <summary>
        /// Builds the first-column cell: a one-row Grid with the label at child 0 and the key combo
        /// at child 1. InitRowColCombo, UpdateStandardString and OnOK read those positions back.
        /// </summary>
        private Grid CreateRowColItem(string labelString)
        {
            // 创建标签
            var label = new Label(Engine) { Caption = labelString };

            // 创建组合框
            var combo = new Combo(Engine, null) { Width = 120, SelectedIndex = CB_ERR, ContainerType = ContainerType.NonAutomaticWidth };

            // 组装标签和组合框
            var grid = new Grid(Engine) { ItemMargin = new Thickness(2, 2, 4, 2) };
            grid.AddCol(-1, false, 0);
            grid.AddCol(-1, false, 0);
            grid.AddRow(-2, false, 0);
            grid.Add(label, 0, 0, 1, 1, 0);
            grid.Add(combo, 0, 1, 1, 1, 0);

            HncParameterArray arr;

            // Candidates are the labels stored at absolute indexes c1..c2 (or r1..r2) of the
            // chosen array, so combo index k names column c1 + k. With c1 = 3 and c2 = 5 the combo
            // holds three entries, for columns 3, 4 and 5.
            if (bSortByRows.SelectedIndex == 0) // 按列
            {
                if (bUseHeader.IsChecked == true) // 包含标题
                {
                    arr = Set.GetItemArray((int)ItemId.ID_ColStandUseHeader);
                    for (var nItem = c1; nItem <= c2; nItem++)
                    {
                        var strColItem = arr.GetString((int)nItem);
                        combo.AddItem(new Hnc.Controls.Data(strColItem, null, null));
                    }
                }
                else // 不包含标题
                {
                    arr = Set.GetItemArray((int)ItemId.ID_ColStand);
                    for (var nItem = c1; nItem <= c2; nItem++)
                    {
                        var strColItem = arr.GetString((int)nItem);
                        combo.AddItem(new Hnc.Controls.Data(strColItem, null, null));
                    }
                }
            }
            else // 按行
            {
                if (bUseHeader.IsChecked == true) // 包含标题
                {
                    arr = Set.GetItemArray((int)ItemId.ID_RowStandUseHeader);
                    for (var nItem = r1; nItem <= r2; nItem++)
                    {
                        var strRowItem = arr.GetString((int)nItem);
                        combo.AddItem(new Hnc.Controls.Data(strRowItem, null, null));
                    }
                }
                else // 不包含标题
                {
                    arr = Set.GetItemArray((int)ItemId.ID_RowStand);
                    for (var nItem = r1; nItem <= r2; nItem++)
                    {
                        var strRowItem = arr.GetString((int)nItem);
                        combo.AddItem(new Hnc.Controls.Data(strRowItem, null, null));
                    }
                }
            }
            return grid;
        }

        /// <summary>
        /// Refills the key combo in every row from the same arrays as CreateRowColItem. Passing
        /// true restores the old index, which fits a header toggle because the item count stays c2
        /// - c1 + 1 (or r2 - r1 + 1) and index k still names the same column or row. A direction
        /// change passes false.
        /// </summary>
        private void InitRowColCombo(bool bSelected)
        {
            var nRowCount = sortStandardListView.RowCount;
            for (var nRow = 0; nRow < nRowCount; nRow++)
            {
                // 获取第一列
                var rowValues = sortStandardListView.dataTable.Rows[nRow].ItemArray;
                var grid = rowValues[0] as Grid;
                var combo = (grid.Children[1]) as Combo;

                // 获取现行被选中的下标
                var nSelectedIndex = combo.SelectedIndex;
                combo.RemoveAll();
                HncParameterArray arr;
                if (bSortByRows.SelectedIndex == 0) // 按列
                {
                    if (bUseHeader.IsChecked == true) // 包含标题
                    {
                        // 重新生成下拉框各行标签(按列)
                        arr = Set.GetItemArray((int)ItemId.ID_ColStandUseHeader);
                        for (var nItem = c1; nItem <= c2; nItem++)
                        {
                            var strColItem = arr.GetString((int)nItem);
                            combo.AddItem(new Hnc.Controls.Data(strColItem, null, null));
                        }
                    }
                    else // 不包含标题
                    {
                        // 重新生成下拉框各行标签(按列)
                        arr = Set.GetItemArray((int)ItemId.ID_ColStand);
                        for (var nItem = c1; nItem <= c2; nItem++)
                        {
                            var strColItem = arr.GetString((int)nItem);
                            combo.AddItem(new Hnc.Controls.Data(strColItem, null, null));
                        }
                    }
                }
                else // 按行
                {
                    if (bUseHeader.IsChecked == true) // 包含标题
                    {
                        // 重新生成下拉框各行标签(按行)
                        arr = Set.GetItemArray((int)ItemId.ID_RowStandUseHeader);
                        for (var nItem = r1; nItem <= r2; nItem++)
                        {
                            var strRowItem = arr.GetString((int)nItem);
                            combo.AddItem(new Hnc.Controls.Data(strRowItem, null, null));
                        }
                    }
                    else // 不包含标题
                    {
                        // 重新生成下拉框各行标签(按行)
                        arr = Set.GetItemArray((int)ItemId.ID_RowStand);
                        for (var nItem = r1; nItem <= r2; nItem++)
                        {
                            var strRowItem = arr.GetString((int)nItem);
                            combo.AddItem(new Hnc.Controls.Data(strRowItem, null, null));
                        }
                    }
                }
                // 还原之前选中的项
                if (bSelected)
                    combo.SelectedIndex = nSelectedIndex;
            }
        }

        #endregion

        #region 成员变量

        private ISelectEditable bSortByRows; // 排序方向
        private Check bUseHeader; // 包含标题
        private Check bCaseSensitive; // 区分大小写
        private ListView sortStandardListView; // 排序方式标准列表
        private Button addButton;
        private Button deleteButton;

        /// <summary>
        /// Inclusive bounds read from the Set in OnInitDialog. OnOK may advance r1 or c1 past the
        /// header before writing them back.
        /// </summary>
        private long r1;
        private long r2;
        private long c1;
        private long c2;

        private bool disposed;

        #endregion

        #region 命令处理

        /// <summary>
        /// Derives the data area to highlight. With a header, column mode moves the start row down
        /// by ID_FirstRowHeight and row mode moves the start column right by ID_FirstColWidth. For
        /// r1 = 2, c1 = 1, r2 = 10, c2 = 4 with a first-row height of 1, rows 3 to 10 are selected
        /// while InvalidateRange still covers rows 2 to 10.
        /// </summary>
        private void OnChangeHeader()
        {
            var activeRow = Set.GetInt((int)ItemId.ID_ActiveRow);
            var activeCol = Set.GetInt((int)ItemId.ID_ActiveCol);
            _range range = new _range();
            if (bSortByRows.SelectedIndex == 0) // 按列
            {
                if (bUseHeader.IsChecked == true) // 包含标题
                {
                    range.Set((int)r1 + Set.GetInt((int)ItemId.ID_FirstRowHeight), (int)c1, (int)r2, (int)c2);
                }
                else // 不包含标题
                {
                    range.Set((int)r1, (int)c1, (int)r2, (int)c2);
                }
            }
            else // 按行
            {
                if (bUseHeader.IsChecked == true) // 包含标题
                {
                    range.Set((int)r1, (int)c1 + Set.GetInt((int)ItemId.ID_FirstColWidth), (int)r2, (int)c2);
                }
                else // 不包含标题
                {
                    range.Set((int)r1, (int)c1, (int)r2, (int)c2);
                }
            }
            SetSelection(range.nRow1, range.nCol1, range.nRow2, range.nCol2, activeRow, activeCol);
            InvalidateRange((int)r1, (int)c1, (int)r2, (int)c2);
        }

        /// <summary>
        /// Creates one sort level: a key cell from CreateRowColItem and a sort-order combo filled
        /// with the default entries.
        /// </summary>
        private void AddRow()
        {
            // 创建新一行控件(行名,列表框)
            var baseUnit = Engine.StringManager.GetString("IDS_BaseUnit") ?? "";
            var rowText = new System.Text.StringBuilder();
            rowText.Append(baseUnit);
            rowText.Append(" ");
            var count = sortStandardListView.RowCount + 1;
            rowText.Append(count.ToString());
            var grid = CreateRowColItem(rowText.ToString());
            grid.Margin = new Thickness(leftMargin, 0, 0, 0);
            var combo = new Combo(Engine, null);
            combo.Commanding += sortCombo_Commanding;
            combo.Width = 120;
            combo.Margin = new Thickness(leftMargin, 0, 0, 0);
            combo.ContainerType = ContainerType.NonAutomaticWidth;

            FillSortCombo(combo, null);

            OnChangeHeader();
            // Appends when the list has at most one row or the selection equals RowCount;
            // otherwise it inserts just after the selected row. With three rows and row 0
            // selected, the new row lands at index 1 and becomes the selection.
            if (sortStandardListView.RowCount <= 1 || sortStandardListView.SelectedIndex == sortStandardListView.RowCount)
            {
                sortStandardListView.AddRow(new object[] { grid, combo });
                sortStandardListView.SelectedIndex = sortStandardListView.RowCount - 1;
            }
            else
            {
                // insert after selected
                var row = new object[] { grid, combo };
                sortStandardListView.InsertRow(row, sortStandardListView.SelectedIndex + 1);
                sortStandardListView.SelectedIndex = sortStandardListView.SelectedIndex + 1;
            }

            // Numbering is rebuilt here because an insert in the middle shifts every level below
            // it.
            UpdateStandardString();
            if (1 <= sortStandardListView.RowCount)  // 删除按钮可用
                deleteButton.IsEnabled = true;
            if (maxRows <= sortStandardListView.RowCount)  // 添加键不可用
                addButton.IsEnabled = false;
        }

        /// <summary>
        /// Runs on every change of a sort-order combo, but only choosing the last entry, the
        /// custom-list command, acts. A non-empty host string rebuilds the combo with that order
        /// and its reverse and selects the order; otherwise selection returns to ascending.
        /// </summary>
        private void sortCombo_Commanding(object sender, EventArgs e)
        {
            var combo = sender as Combo;
            if (combo == null)
                return;

            if (combo.ItemsCount - 1 == combo.SelectedIndex)  //自定义切换
            {
                var strUserDefine = GetUserDefineOrderString();
                if (strUserDefine != null && 0 < strUserDefine.Length)
                {
                    FillSortCombo(combo, strUserDefine);
                }
                else
                {
                    combo.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Removes the selected level and selects the row that moved into its place, or the new
        /// last row when the last one was removed. With three rows, deleting index 2 leaves
        /// RowCount 2 and selects index 1. dataTable_RowDeleted renumbers captions when the table
        /// reports a deletion.
        /// </summary>
        private void DelRow()
        {
            if (sortStandardListView.dataTable != null && 0 <= sortStandardListView.SelectedIndex)
            {
                var nSelIndex = sortStandardListView.SelectedIndex;
                sortStandardListView.RemoveRow(nSelIndex);
                if (nSelIndex == sortStandardListView.RowCount)
                {
                    sortStandardListView.SelectedIndex = nSelIndex - 1;
                }
                else
                {
                    sortStandardListView.SelectedIndex = nSelIndex;
                }
            }
            // Button states are updated even when nothing was selected, so they follow the current
            // row count.
            if (0 == sortStandardListView.RowCount)
            {
                deleteButton.IsEnabled = false;
            }
            if (sortStandardListView.RowCount < maxRows)
            {
                addButton.IsEnabled = true;
            }
        }

        private void addButton_Commanding(object sender, EventArgs e)
        {
            AddRow();
        }

        private void deleteButton_Commanding(object sender, EventArgs e)
        {
            DelRow();
        }

        /// <summary>
        /// Rebuilds both header cells with a title that matches the direction. The data table with
        /// its View and Widget columns is created only while the list is empty, so existing rows
        /// survive a direction change.
        /// </summary>
        private void CreateListViewHeader()
        {
            if (sortStandardListView.Header != null)
            {
                sortStandardListView.Header.Clear();
            }
            var header = new System.Collections.ObjectModel.ObservableCollection<ListViewHeaderData>();
            if (bSortByRows.SelectedIndex == 0)
            {
                var headerTextCol = Engine.StringManager.GetString("IDS_Col") ?? "";
                header.Add(new ListViewHeaderData(headerTextCol, "RowCol", ListViewItemStyle.TextCenter, rowColHeaderWidth, TextAlignment.Left));
            }
            else if (bSortByRows.SelectedIndex == 1)
            {
                var headerTextRow = Engine.StringManager.GetString("IDS_Row") ?? "";
                header.Add(new ListViewHeaderData(headerTextRow, "RowCol", ListViewItemStyle.TextCenter, rowColHeaderWidth, TextAlignment.Left));
            }
            var sortItem = Engine.StringManager.GetString("IDS_SortOrder") ?? "";
            header.Add(new ListViewHeaderData(sortItem, "Sort", ListViewItemStyle.TextCenter, sortHeaderWidth, TextAlignment.Left));
            sortStandardListView.Header = header;
            sortStandardListView.GripperVisibility = false;

            if (0 == sortStandardListView.RowCount)
            {
                sortStandardListView.dataTable = new DataTable();
                // Subscribed once per table creation; UnregisterEvent detaches it from the current
                // table.
                sortStandardListView.dataTable.RowDeleted += dataTable_RowDeleted;
                sortStandardListView.dataTable.Columns.Add(new DataColumn("RowCol", typeof(View)));
                sortStandardListView.dataTable.Columns.Add(new DataColumn("Sort", typeof(Widget)));
            }
        }

        /// <summary>
        /// Rewrites the label at child 0 of each row's Grid to 'IDS_Level n', counting from 1 in
        /// display order, so captions stay consecutive after inserts and deletions.
        /// </summary>
        private void UpdateStandardString()
        {
            var nCol = sortStandardListView.RowCount;
            for (var nRow = 0; nRow < nCol; nRow++)
            {
                var rowValues = sortStandardListView.dataTable.Rows[nRow].ItemArray;
                var baseUnit = Engine.StringManager.GetString("IDS_Level") ?? "";
                var rowText = new System.Text.StringBuilder();
                rowText.Append(baseUnit);
                rowText.Append(" ");
                var count = nRow + 1;
                rowText.Append(count.ToString());
                var grid = rowValues[0] as Grid;
                var keyBox = (grid.Children[0]) as Label;
                keyBox.Caption = rowText.ToString();
            }
        }

        /// <summary>
        /// Sets the initial direction, the header state and the first sort level; runs from
        /// OnInitDialog before any handler is attached.
        /// </summary>
        private void InitColtrols()
        {
            //按列排序
            if (r1 + Set.GetInt((int)ItemId.ID_FirstRowHeight) > r2 && c1 + Set.GetInt((int)ItemId.ID_FirstColWidth) <= c2)
            {
                // Rows are chosen only when no row is left below the header but a column is left
                // after the header column. With r1 = r2 = 5 and a first-row height of 1, 6 > 5;
                // with c1 = 1, c2 = 4 and a first-column width of 1, 2 <= 4, so index 1 is
                // selected.
                bSortByRows.SelectedIndex = 1;
            }
            else
            {
                bSortByRows.SelectedIndex = 0;
            }
            ChangeSortDirection();

            //筛选排序为打开状态时，不允许选择标题和按行排序
            var nIsSmartTable = Set.GetUInt((int)ItemId.ID_IsSmartTable);
            var nIsAutoFilter = Set.GetUInt((int)ItemId.ID_IsAutoFilter);
            // A value of exactly 1 in either flag disables the header box and the by-rows radio
            // and forces column sorting.
            if (1 == nIsSmartTable || 1 == nIsAutoFilter)
            {
                // This local shadows the field but finds the same named control.
                var bUseHeader = (Find("IDC_UseHeader", true) as Check);
                var bSortByRow = (Find("IDC_SortByRow", true) as Radio);
                bUseHeader.IsEnabled = false;
                bSortByRow.IsEnabled = false;
                bSortByRows.SelectedIndex = 0;
            }

            // The header and data table must exist before AddRow, which appends to that table.
            CreateListViewHeader();
            ListViewHeaderMarginChange();
            AddRow();

            //选择区域只有一行或一列时
            if ((r1 == r2) || (c1 == c2))
            {
                // For a one-row or one-column range the first level's key combo preselects its
                // first entry. Otherwise it starts at CB_ERR, and OnOK rejects the row until a key
                // is picked.
                var rowValues = sortStandardListView.dataTable.Rows[0].ItemArray;
                var grid = rowValues[0] as Grid;
                var combo = (grid.Children[1]) as Combo;
                combo.SelectedIndex = 0;
            }
        }

        private void dataTable_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            UpdateStandardString();
        }

        /// <summary>
        /// Enables the header box only when data remains after the header row or column for the
        /// current direction, and takes its checked state from ID_HasHeaderRow or ID_HasHeaderCol.
        /// It then refills the key combos without restoring the old index, because the list now
        /// spans the other axis.
        /// </summary>
        private void ChangeSortDirection()
        {
            if (bSortByRows.SelectedIndex == 0) // 按列
            {
                bUseHeader.IsEnabled = r1 + Set.GetInt((int)ItemId.ID_FirstRowHeight) <= r2;
                bUseHeader.IsChecked = Set.GetInt((int)ItemId.ID_HasHeaderRow) != 0;
            }
            else // 按行
            {
                bUseHeader.IsEnabled = c1 + Set.GetInt((int)ItemId.ID_FirstColWidth) <= c2;
                bUseHeader.IsChecked = Set.GetInt((int)ItemId.ID_HasHeaderCol) != 0;
            }
            UpdateSortStand(false);
        }

        // 重新填充标题相关的下拉框
        private void UpdateSortStand(bool bSelected)
        {
            // Skipped while the table is missing or empty, as on the first ChangeSortDirection
            // call in InitColtrols before any row exists.
            if (sortStandardListView.dataTable != null && 0 < sortStandardListView.RowCount)
            {
                InitRowColCombo(bSelected);
            }
        }

        /// <summary>
        /// Header state and combos are updated first, then the header titles for the new axis.
        /// </summary>
        private void OnSelSortDirection_Commanding(object sender, EventArgs e)
        {
            ChangeSortDirection();
            CreateListViewHeader();
        }

        private void OnSelHeaderRow_Commanding(object sender, EventArgs e)
        {
            // Each key choice is kept, since the item count is unchanged; then the sheet area is
            // highlighted again.
            UpdateSortStand(true);
            OnChangeHeader();
        }

        /// <summary>
        /// Item layout: 0 ascending and 1 descending; with a custom order, 2 holds that order and 3
        /// its reverse; the last item is the custom-list command, which sortCombo_Commanding
        /// detects by position. A combo with no items is always filled; one that already has items
        /// is left as is when userDefineString is empty.
        /// </summary>
        private void FillSortCombo(Combo combo, string userDefineString)
        {
            if (combo.ItemsCount > 0 && userDefineString.Length == 0)
                return;
            combo.RemoveAll();

            var str = Engine.StringManager.GetString("IDS_AscendingSort");
            if (str == null)
                str = "";
            combo.AddItem(new Hnc.Controls.Data(str, null, null));
            str = Engine.StringManager.GetString("IDS_DescendingSort");
            if (str == null)
                str = "";
            combo.AddItem(new Hnc.Controls.Data(str, null, null));

            if (userDefineString != null)
            {
                string strRevUserDefine = null;
                if (GetRevUserDefineString(userDefineString, ref strRevUserDefine))
                {
                    combo.AddItem(new Hnc.Controls.Data(userDefineString, null, null));
                    combo.AddItem(new Hnc.Controls.Data(strRevUserDefine, null, null));
                }
                str = Engine.StringManager.GetString("IDS_SortCustomList");
                if (str == null)
                    str = "";
                combo.AddItem(new Hnc.Controls.Data(str, null, null));
                // Selects the custom order just added. OnOK maps index 2 to a positive key and
                // index 3 to a negative one.
                combo.SelectedIndex = 2;
            }
            else
            {
                str = Engine.StringManager.GetString("IDS_SortCustomList");
                if (str == null)
                    str = "";
                combo.AddItem(new Hnc.Controls.Data(str, null, null));
                combo.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Splits on commas and spaces, then joins the non-blank parts in reverse with ', '. 'A, B,
        /// C' splits into A, '', B, '', C and yields 'C, B, A'. strRevText starts null and grows by
        /// concatenation.
        /// </summary>
        private bool GetRevUserDefineString(string strUserDefine, ref string strRevText)
        {
            var parts = strUserDefine.Split(new[] { ',', ' ' });
            var nPartCount = parts.Length;
            if (nPartCount == 0)
                return false;

            for (var n = nPartCount - 1; n >= 0; --n)
            {
                if (!string.IsNullOrWhiteSpace(parts[n]))
                {
                    strRevText += parts[n];
                    if (n != 0)
                        strRevText += ", ";
                }
            }

            return true;
        }

        /// <summary>
        /// Turns each level into a key for the host. Any problem shows a warning and returns
        /// without base.OnOK, so the dialog stays open and no key array is written to the Set.
        /// </summary>
        protected override void OnOK()
        {
            var size = sortStandardListView.RowCount;
            HncParameterArray arrKeyColumns = new HncParameterArray(0);
            HncParameterArray arrKeyStrings = new HncParameterArray(0);
            // Holds the 1-based keys already accepted; its zero fill never matches, because a
            // valid key is at least 1.
            var nSelNumArr = new int[size];
            var bSame = false;
            for (var i = 0; i < size; i++)
            {
                var rowValues = sortStandardListView.dataTable.Rows[i].ItemArray;
                var grid = (rowValues[0] as Grid).Impl as GridImpl;
                var combo = (grid.Children[1]) as ComboImpl;
                var sortCombo = rowValues[1] as Combo;

                // The key is the 1-based position inside the range, so 0 means the combo still has
                // no selection (CB_ERR).
                var nSelValue = combo.SelectedIndex + 1;
                var nSortValue = sortCombo.SelectedIndex;
                if (nSelValue != 0)
                {
                    // 检查重复项
                    foreach (var t in nSelNumArr)
                    {
                        if (nSelValue == t)
                        {
                            Engine.Framework.WarningMessageUsingKey("IDS_SameSortOrder");
                            bSame = true;
                            break;
                        }
                    }
                    if (bSame)
                        break;
                    nSelNumArr[i] = nSelValue;
                }
                else
                {
                    Engine.Framework.WarningMessageUsingKey("IDS_SortConditionListError");
                    bSame = true;
                    break;
                }

                // Even sort indexes (ascending, custom order) keep the key positive, and odd ones
                // (descending, reversed order) negate it, so key 3 with descending becomes -3.
                // Indexes 2 and 3 also carry the combo text with ', ' folded to ',', so 'C, B, A'
                // is stored as 'C,B,A'; plain orders store an empty string.
                if (nSortValue < 4)
                {
                    nSelValue = nSelValue * (nSortValue % 2 == 0 ? 1 : -1);
                    var strUserOrder = "";
                    if (nSortValue > 1)
                    {
                        strUserOrder = sortCombo.Text;
                        strUserOrder = strUserOrder.Replace(", ", ",");
                    }
                    arrKeyStrings.SetString(arrKeyStrings.GetCount(), strUserOrder);
                }

                arrKeyColumns.SetInt(arrKeyColumns.GetCount(), 5, nSelValue);
            }
            // Arrays built for a rejected list are disposed here because they are never handed to
            // the Set.
            if (bSame)
            {
                arrKeyColumns.Dispose();
                arrKeyStrings.Dispose();
                arrKeyColumns = null;
                arrKeyStrings = null;
                return;
            }

            Set.SetItemArray((int)ItemId.ID_KeyColumns, arrKeyColumns);
            Set.SetItemArray((int)ItemId.ID_KeyStrings, arrKeyStrings);

            // The stored range excludes the header: with r1 = 2 and a first-row height of 1,
            // column mode writes 3 as ID_RangeRow_1.
            if (bUseHeader.IsChecked == true)
            {
                if (bSortByRows.SelectedIndex == 0) // 按列
                    r1 = r1 + Set.GetInt((int)ItemId.ID_FirstRowHeight);
                else
                    c1 = c1 + Set.GetInt((int)ItemId.ID_FirstColWidth);
            }

            Set.SetInt((int)ItemId.IDC_UseHeader, 4, bUseHeader.IsChecked == true ? 1 : 0);
            Set.SetInt((int)ItemId.ID_RangeRow_1, 4, (int)r1);
            Set.SetInt((int)ItemId.ID_RangeRow_2, 4, (int)r2);
            Set.SetInt((int)ItemId.ID_RangeCol_1, 4, (int)c1);
            Set.SetInt((int)ItemId.ID_RangeCol_2, 4, (int)c2);

            // ID_Cancel is cleared to 0 whenever the sort is confirmed.
            Set.SetUInt((int)ItemId.ID_Cancel, 6, 0);

            //计算选中的范围是否存在着文本型数字。若存在会有对话框会出现。
            if (IsExistTextNumber != null && IsExistTextNumber(Set))
            {
                // The warning dialog shares this dialog's Set and writes ID_ConvertToNum into it.
                // Its Set reference is cleared before Dispose, and base.OnOK runs whatever the
                // warning dialog returns.
                var w = new DataSortWarningDlg(Engine, Marker, Set);
                w.ShowDialog();
                w.Set = null;
                w.Dispose();
                w = null;
            }

            base.OnOK();
        }

        protected override void OnCancel()
        {
            base.OnCancel();
        }

        #endregion
    }

    #endregion
}
