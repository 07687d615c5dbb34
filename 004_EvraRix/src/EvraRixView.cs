/*
 * Loads a page layout and fills six list views on a tab control with file scan results: a Total
 * tab, three tabs by document type, a tab for other files and a History tab. Rows arrive through
 * AddListItem and AddHistoryListItem, and the first cell of each row is a CheckableData whose
 * check state sets the select-all button's caption. Each tab's caption shows its row count and is
 * refreshed from its table's row events, which find the tab through the table's TableName. Header
 * clicks sort the current tab using per-column direction flags, and row clicks map the sorted
 * position back to a table row to toggle its check box. Before deletion or other processing, the
 * checked files are tested on disk; deleting removes each file, removes its rows from every tab
 * and reports the file's Total-tab index to the proxy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.IO;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Threading;

using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using Hnc.Controls.Native;
using EvraRix.AppModule;

using ListView = Hnc.Controls.Widgets.ListView;
using Button = Hnc.Controls.Widgets.Button;
using MessageBox = Hnc.Controls.MessageBox;

namespace EvraRix
{
    public class EvraRixView : View
    {
#region [ EnumColType ]

		/// <summary>
		/// Positions of the cells in a result row, used as DataRow and ItemArray indexes and as
		/// ListView column indexes for PI and PW. A file's full path is always built as the
		/// FilePath cell followed directly by the FileName caption, with no separator added between
		/// them.
		/// </summary>
		public enum ColType
		{
			FileName = 0,
			FilePath,
			Credit,
			Internet,
			Telephone,
			Resident,	
			IdentityNum,	
			Address,
			PI,
			PW
		}

		/// <summary>
		/// Compared against the integer states the proxy returns after a PI or PW operation: 1 is
		/// shown as "O", 2 as "X", and any other value as a blank.
		/// </summary>
		public enum PIPWResultType
		{
			None = 0,
			True,	//이상 없음
			Fail	//이상 있음
		}

		/// <summary>
		/// Total through History (0 to 5) double as indexes into listViewList and as tab positions,
		/// so their order must match the tab order. AllResults has no list view of its own;
		/// RemoveAllListViewItem uses it to mean the history and the result tabs together.
		/// </summary>
		public enum ViewType
		{
			Total = 0,
			Hwp,
			HCell,
			HShow,
			Etc,
			History,
			AllFiles,       //Thread로 검사중인 모든 파일
			AllResults      //모든 결과
		}

	#endregion

#region [ 생성자 / 파괴자 ]

		/// <summary>
		/// The layout must be loaded before InitView runs, because InitView finds every control
		/// inside privacyView by its ID.
		/// </summary>
		public EvraRixView(Engine engine)
            : base(engine)
        {
			this.privacyView = EvraRixApp.Instance.FrameEngine.UxXmlLoader.LoadView("evrarix_view.xml",
				Hnc.Controls.ContainerType.Page);

			this.InitView();
		}

		/*
		* 설명: Dispose 구현
		* 인자: disposing - Managed Resource를 정리해야 한다면 true
		* 반환: 없음
		*/
		protected override void Dispose(bool disposing)
		{
			// Makes a second Dispose call a no-op, so handlers are not unregistered twice.
			if (this.disposed)
				return;

			//Managed Resource Release
			if (disposing)
			{
				// Detaches this view from the data tables, which would otherwise keep calling back
				// into it after disposal.
				this.UnregisterEvent();
			}

			base.Dispose(disposing);

			//해제 완료 설정
			this.disposed = true;
		}

		//각 ListView의 dataTable에 Event 제거
		private void UnregisterEvent()
		{
			// Only the RowChanged and RowDeleted handlers added in InitView are removed here; list
			// entries that are null are skipped.
			if (this.listViewList == null)
				return;

			foreach (var item in this.listViewList)
			{
				if (item == null)
					continue;

				item.dataTable.RowChanged -= this.dataTable_RowChanged;
				item.dataTable.RowDeleted -= this.dataTable_RowDeleted;
			}
		}
	
		#endregion

        #region [ property ]

		/// <summary>
		/// These controls are set once in InitView from the layout, by ID, and are null if an ID is
		/// not found.
		/// </summary>
		public Tab mainTab { get; private set; }
		public ListView totalListView { get; private set; }
		public ListView hwpListView { get; private set; }
		public ListView hcellListView { get; private set; }
		public ListView hshowListView { get; private set; }
		public ListView etcListView { get; private set; }
		public ListView historyListView { get; private set; }
		public Button selectAllBtn { get; private set; }
		#endregion

		#region [ InitView ]

		/// <summary>
		/// Number of cells in a result row, matching ColType. It also serves as the header index of
		/// the first result column, since header indexes run downward, and as the length of each
		/// result tab's sort-flag array.
		/// </summary>
		private const int columnCount = 10; //컬럼 개수
		View privacyView = null;
		/// <summary>
		/// Indexed by ViewType and by mainTab.SelectedIndex, so the order in which InitView adds
		/// the lists must match the tab order.
		/// </summary>
		public List<ListView> listViewList = null;
		/// <summary>
		/// One flag per column for each tab; false means the next click on that column sorts
		/// ascending, and true means it sorts descending.
		/// </summary>
		public Dictionary<ViewType,bool[]> sortOrder = null; 
		private bool disposed;
	    // View 초기화
		private void InitView()
		{
			this.mainTab		= this.privacyView.Find("IDC_MainTab", true) as Tab;
			this.totalListView	= this.privacyView.Find("IDC_TotalListView", true) as ListView;
			this.hwpListView	= this.privacyView.Find("IDC_HwpListView", true) as ListView;
			this.hcellListView  = this.privacyView.Find("IDC_HcellListView", true) as ListView;
			this.hshowListView  = this.privacyView.Find("IDC_HshowListView", true) as ListView;
			this.etcListView	= this.privacyView.Find("IDC_EtcListView", true) as ListView;
			this.historyListView= this.privacyView.Find("IDC_HistoryListView", true) as ListView;
			this.selectAllBtn	= this.privacyView.Find("IDC_SelecteAll", true) as Button;

			// The adds below define the index order Total, Hwp, HCell, HShow, Etc, History, which
			// every other method relies on.
			this.listViewList = new List<ListView>();

			this.totalListView.Clear();
			this.listViewList.Add(this.totalListView);
			this.listViewList.Add(this.hwpListView);
			this.listViewList.Add(this.hcellListView);
            this.listViewList.Add(this.hshowListView);
			this.listViewList.Add(this.etcListView);
            this.listViewList.Add(this.historyListView);

			// 테이블 행 추가, 제거 시 이벤트 설정
			int tabIndex = 0;
			foreach (var listView in this.listViewList)
			{
				// Each list view is paired with the tab at the same position, so tabIndex is both
				// the list index and the tab index.
				var tabItem = this.mainTab.GetAt(tabIndex);
				tabItem.Caption = this.GetTabItemString(tabIndex, listView);

				listView.dataTable.RowChanged += this.dataTable_RowChanged;
				listView.dataTable.RowDeleted += this.dataTable_RowDeleted;

				// Stores the tab index in the table's name, which lets UpdateTabCaption find the
				// tab from the table alone when a row event fires.
				listView.dataTable.TableName = (tabIndex++).ToString();
				listView.SelectionChanged += this.listView_SelectionChanged;
				listView.HeaderClicked += this.listView_HeaderClicked;
				listView.ItemDbClicked += this.listView_ItemDbClicked;
               // For any culture other than ko-KR, column index 6 is hidden in every tab.
               if (!EvraRixApp.ControlEngine.PathManager.CultureName.Equals("ko-KR"))
                    listView.HideColumn(6, true);
			}

			this.selectAllBtn.Commanding += this.selectAllBtn_Commanding;
			this.mainTab.Commanding += this.mainTab_Commanding;
			this.InitSortOrder();
		}

		/// <summary>
		/// Rebuilds every sort flag as false, so the next click on any column sorts ascending.
		/// AddListItem and AddHistoryListItem call this on every new row.
		/// </summary>
		private void InitSortOrder()
		{
			if(sortOrder == null)
			{
				sortOrder = new Dictionary<ViewType, bool[]>();
			}
			else
			{
				sortOrder.Clear();
			}
            bool[] sortKeyboard = null;
			//ViewType 개수만큼 sortOrder.Add
			for (int i = 0; i < (int)ViewType.History; i++)
			{
                
				sortKeyboard = new bool[columnCount];
				sortOrder.Add((ViewType)i, sortKeyboard);
			}

			sortKeyboard = new bool[6]; // 결과 리스트 히스토리
			sortOrder.Add(ViewType.History, sortKeyboard);
        }
		/// <summary>
		/// Opens the double-clicked file with the shell's "open" verb. Only the five result tabs
		/// (index 0 to 4) do this; the History tab shows a warning instead.
		/// </summary>
		private void listView_ItemDbClicked(object sender, RoutedEventArgs e)
        {
            if (this.mainTab.SelectedIndex < 5)
            {
                ListView curListView = sender as ListView;
                if (curListView == null)
                    return;
                DataRow selectedDataRow = null;
                // SelectedIndex is a position in the sorted view, so the row is read from
                // DefaultView.ToTable(), which copies the rows in the order shown on screen.
                selectedDataRow = curListView.dataTable.DefaultView.ToTable().Rows[curListView.SelectedIndex];            
                if(selectedDataRow != null) 
                    NativeMethods.ShellExecute(new IntPtr(0), "open", this.GetColumnData(selectedDataRow, ColType.FilePath) + this.GetColumnData(selectedDataRow, ColType.FileName), null, null,NativeMethods.ShowCommands.SW_SHOWNORMAL);

                
            }
            else
                MessageBox.Show(EvraRixApp.ControlEngine, EvraRixApp.StringManager.GetString("IDS_ErrOpenDocMsg_1"), "", MessageBox.ButtonStyle.OK, MessageBox.IconStyle.Warning);
        }

		/// <summary>
		/// Writes plain, arrow-free text into every header of the current tab, which clears the
		/// previous sort mark before Sort adds a new one. Header indexes run backward from the last
		/// one: on a result tab, header 10 is column 0 (file name) and header 1 is column 9
		/// (password). On History (the last tab), header 6 is column 0 and header 1 is column 5,
		/// matching the cells built in GetHistoryListItems.
		/// </summary>
		private void RestoreColumnName(ListView curListView)
        {
			if (this.mainTab.SelectedIndex < this.mainTab.Count -1)
			{
				curListView.GetColumnHeader(columnCount).Column.Header = EvraRixApp.StringManager.GetString("IDS_FindResultName");
				curListView.GetColumnHeader(columnCount-1).Column.Header = EvraRixApp.StringManager.GetString("IDS_PicturePath");
				curListView.GetColumnHeader(columnCount-2).Column.Header = EvraRixApp.StringManager.GetString("IDS_BankInfo");
				curListView.GetColumnHeader(columnCount-3).Column.Header = EvraRixApp.StringManager.GetString("IDS_Internet");
				curListView.GetColumnHeader(columnCount-4).Column.Header = EvraRixApp.StringManager.GetString("IDS_Phone");
				curListView.GetColumnHeader(columnCount-5).Column.Header = EvraRixApp.StringManager.GetString("IDS_Pin");
				curListView.GetColumnHeader(columnCount-6).Column.Header = EvraRixApp.StringManager.GetString("IDS_IDNo");
                curListView.GetColumnHeader(columnCount-7).Column.Header = EvraRixApp.StringManager.GetString("IDS_Address");
                curListView.GetColumnHeader(columnCount - 8).Column.Header = EvraRixApp.StringManager.GetString("IDS_FindPrivacyProtection");
				curListView.GetColumnHeader(columnCount-9).Column.Header = EvraRixApp.StringManager.GetString("IDS_FindSetDocPassword");
			}
			else
			{
				curListView.GetColumnHeader(columnCount - 4).Column.Header = EvraRixApp.StringManager.GetString("IDS_FindResultName");
				curListView.GetColumnHeader(columnCount - 5).Column.Header = EvraRixApp.StringManager.GetString("IDS_PicturePath");
                curListView.GetColumnHeader(columnCount - 6).Column.Header = EvraRixApp.StringManager.GetString("IDS_FindPrivacyProtection");
                curListView.GetColumnHeader(columnCount - 7).Column.Header = EvraRixApp.StringManager.GetString("IDS_FindSetDocPassword");
                curListView.GetColumnHeader(columnCount - 8).Column.Header = EvraRixApp.StringManager.GetString("IDS_ReflectionDay");
                curListView.GetColumnHeader(columnCount - 9).Column.Header = EvraRixApp.StringManager.GetString("IDS_Detail");
			}
        }

		/// <summary>
		/// Sorts the current tab's DefaultView by one column, flipping that column's direction flag
		/// on each call. For example, the first click on a column named Phone gives "Phone asc" and
		/// the header text "Phone △", and the flag turns true; a second click gives "Phone desc"
		/// and "Phone ▽". listColumnName is passed by ref so the caller can write the marked text
		/// back into the header.
		/// </summary>
		private void Sort(ListView curListView, int columnIndex, ref string listColumnName, string dataTableColumnName)
		{
			bool[] isSortOrderArr = null;
			// The flag array is picked by the selected tab's index; only indexes 0 to 5 have a
			// matching branch.
			if (this.mainTab.SelectedIndex == (int)ViewType.Total && this.sortOrder.ContainsKey(ViewType.Total))
			{
				sortOrder.TryGetValue(ViewType.Total, out isSortOrderArr);
			}
			else if(this.mainTab.SelectedIndex == (int)ViewType.Hwp&& this.sortOrder.ContainsKey(ViewType.Hwp))
			{
				sortOrder.TryGetValue(ViewType.Hwp, out isSortOrderArr);
			}
			else if (this.mainTab.SelectedIndex == (int)ViewType.HCell && this.sortOrder.ContainsKey(ViewType.HCell))
			{
				sortOrder.TryGetValue(ViewType.HCell, out isSortOrderArr);
			}
			else if (this.mainTab.SelectedIndex == (int)ViewType.HShow && this.sortOrder.ContainsKey(ViewType.HShow))
			{
				sortOrder.TryGetValue(ViewType.HShow, out isSortOrderArr);
			}
			else if (this.mainTab.SelectedIndex == (int)ViewType.Etc && this.sortOrder.ContainsKey(ViewType.Etc))
			{
				sortOrder.TryGetValue(ViewType.Etc, out isSortOrderArr);
			}
			else if(this.mainTab.SelectedIndex == (int)ViewType.History && this.sortOrder.ContainsKey(ViewType.History))
			{
				sortOrder.TryGetValue(ViewType.History, out isSortOrderArr);
			}

            // Headers are reset before the new mark is added, so only one column shows an arrow at
            // a time.
            this.RestoreColumnName(curListView);

			string sortOption = null;
			if (isSortOrderArr[columnIndex]) // desc
			{
				sortOption = string.Format("{0} desc", dataTableColumnName);
				listColumnName += " ▽";
			}
			else //asc
			{
				sortOption = string.Format("{0} asc", dataTableColumnName);
				listColumnName += " △";
			}

			isSortOrderArr[columnIndex] = !isSortOrderArr[columnIndex]; // 나중에 같은 버튼을 눌렀을 시, 정렬순서가 바뀌도록 설정.
			// Setting DefaultView.Sort changes only the order on screen; dataTable.Rows keeps its
			// insertion order, and the index methods below depend on that.
			curListView.dataTable.DefaultView.Sort = sortOption;
		}
		
		/// <summary>
		/// The list view is chosen from the selected tab, not from the sender. The selected row is
		/// recorded before sorting, the selection is cleared, the sort is applied, and the same
		/// file is then selected again at its new position.
		/// </summary>
		private void listView_HeaderClicked(object sender, RoutedEventArgs e)
		{
			ListView curListView = listViewList[(int)this.mainTab.SelectedIndex];
			if (curListView.RowCount == 0)
				return;

			string filePath = null, fileName = null;
			int index = curListView.SelectedIndex;
			if (index > -1)
			{
				// filePath receives the FileName cell and fileName receives the FilePath cell; the
				// search further down reads the cells in the same order, so the two pairs compare
				// correctly.
				filePath = curListView.dataTable.DefaultView.ToTable().Rows[index].ItemArray[(int)ColType.FileName].ToString();
				fileName = curListView.dataTable.DefaultView.ToTable().Rows[index].ItemArray[(int)ColType.FilePath].ToString();
				curListView.SelectedIndex = -1;
			}
						
			// Keeps only the text before the first space, which drops the " △" or " ▽" mark; a
			// column name that contains a space is therefore matched by its first word.
			string itemTextInHeader = curListView.ClickedHeaderColumnText.Split(' ')[0]; // '△','▽'모양 빼 준다.
			//결과 탭 일 경우
			if (this.mainTab.SelectedIndex < this.mainTab.Count - 1)
			{
				// headerIndex counts down while i counts up, so i is the row column that belongs
				// to the header being tested. For example, a match at header 8 gives i = 2, and
				// Header[2].BindingName becomes the sort key.
				int headerIndex = columnCount;
				for (int i = 0; i < columnCount; i++)
                {
					string listColumnName = curListView.GetColumnHeader(headerIndex).Column.Header.ToString().Split(' ')[0];
					if (listColumnName == itemTextInHeader)
					{
						this.Sort(curListView, i, ref listColumnName, curListView.Header[i].BindingName);
						curListView.GetColumnHeader(headerIndex).Column.Header = listColumnName;
						break;
					}
					headerIndex--;
                }
			}
			// 결과 탭이 아닐 경우
			else
			{
				// The History tab has six columns, so its headers run from 6 down to 1.
				int historyColumnCount = 6;
				int headerIndex = historyColumnCount;
				for (int i = 0; i < historyColumnCount; i++)
				{
					string listColumnName = curListView.GetColumnHeader(headerIndex).Column.Header.ToString().Split(' ')[0];
					if (listColumnName == itemTextInHeader)
					{
						this.Sort(curListView, i, ref listColumnName, curListView.Header[i].BindingName);
						curListView.GetColumnHeader(headerIndex).Column.Header = listColumnName;
						break;
					}
					headerIndex--;
				}
			}

            if (filePath != null && fileName != null)
            {
                int index2 = 0;
                // Searches the newly sorted order, so index2 is the file's new position on screen.
                foreach (DataRow curRow in curListView.dataTable.DefaultView.ToTable().Rows)
                {
                    string getFilePath = curRow.ItemArray[(int)ColType.FileName].ToString();
                    string getFileName = curRow.ItemArray[(int)ColType.FilePath].ToString();

                    if (filePath == getFilePath && fileName == getFileName)
                        break;

                    index2++;
                }

                // Restores the selection to the same file at its new position in the sorted view,
                // without the handler, which would toggle the file's check box.
                curListView.SelectionChanged -= this.listView_SelectionChanged;
                curListView.SelectedIndex = index2;
                curListView.SelectionChanged += this.listView_SelectionChanged;
            }
		}
		
	    /// <summary>
	    /// A row click toggles that row's check box instead of only selecting it.
	    /// </summary>
	    private void listView_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			ListView curListView = sender as ListView;
			if (curListView == null)
				return;

            // 새로 정렬된 창에서 선택
            int selectedIndex = this.GetSelectedDataRowIndex(curListView, curListView.SelectedIndex);

            // A negative index means no row is selected, for example after code sets SelectedIndex
            // to -1; nothing is toggled in that case.
            if (selectedIndex < 0)
                return;

            // Column 0 holds the row's CheckableData, read here by its table-row index.
            var curItem = curListView.GetItem(selectedIndex, 0, false);  
			var data = curItem as CheckableData;

			if (data == null)
				return;

			//선택한 목록의 체크박스 선택
			data.IsChecked = !data.IsChecked;
		}

		/// <summary>
		/// On a tab switch, the select-all caption is refreshed for the new tab and a high-priority
		/// frame update is requested.
		/// </summary>
		private void mainTab_Commanding(object sender, EventArgs e)
		{		
			this.UpdateSelectAllBtnCaption();
			EvraRixApp.FrameManager.Update((int)FrameWindow.UpdateFlag.Apply, FrameWindow.UpdatePriority.High);
		}

		/// <summary>
		/// An empty tab leaves the caption as the previous tab set it. On History the button
		/// deletes the history; on other tabs it reads "deselect all" only when CheckableIndexes
		/// has as many entries as the list has rows.
		/// </summary>
		private void UpdateSelectAllBtnCaption()
		{
			ListView curListView = this.listViewList[this.mainTab.SelectedIndex];
			if (curListView.RowCount == 0)
				return;

			string caption;
			if (this.mainTab.SelectedIndex == (int)ViewType.History)
				caption = EvraRixApp.StringManager.GetString("IDS_DeletelHistory");
			else
			{
				bool isAllSelected = curListView.RowCount == curListView.CheckableIndexes.Count;
				caption = isAllSelected ? EvraRixApp.StringManager.GetString("IDS_DeselectAll") : EvraRixApp.StringManager.GetString("IDS_SelectAll");
			}

			this.selectAllBtn.Caption = caption;
		}
		
		// "전체 (n)" 형식으로 만들기 위해 GetString을 사용하지 않음
		private string GetTabItemString(int tabIndex, ListView listView)
		{
			var tabItem = this.mainTab.GetAt(tabIndex);
			if (tabItem == null)
				return "";

			var originText =  EvraRixApp.StringManager.GetFormatString("IDS_TabItemText" + tabIndex);
			return string.Format(originText, listView.RowCount);
		}
		
		/// <summary>
		/// 찾기 결과 개수 표시 - 정보 추가, 삭제 시 표시됨
		/// </summary>
		/// <param name="table">정보가 변경된 table</param>
		private void UpdateTabCaption(DataTable dataTable)
		{
			if (string.IsNullOrEmpty(dataTable.TableName))
				return;

			// Reverses the TableName set in InitView; a table without a name is ignored.
			int tabIndex = int.Parse(dataTable.TableName);
			var tabItem = this.mainTab.GetAt(tabIndex);
			if (tabItem == null)
				return;

			tabItem.Caption = this.GetTabItemString(tabIndex, this.listViewList[tabIndex]);
		}
		
		/// <summary>
		/// Both row-event handlers only refresh the caption of the tab that owns the table.
		/// </summary>
		private void dataTable_RowDeleted(object sender, DataRowChangeEventArgs e)
		{
			var dataTable = sender as DataTable;
			if (dataTable == null)
				return;

			this.UpdateTabCaption(dataTable);
		}

		/// <summary>
		/// RowChanged is also raised when a row is added, so each AddRow refreshes the count shown
		/// on its tab.
		/// </summary>
		private void dataTable_RowChanged(object sender, DataRowChangeEventArgs e)
		{	
			var dataTable = sender as DataTable;
			if (dataTable == null)
				return;

			this.UpdateTabCaption(dataTable);
		}
		
		/// <summary>
		/// On History, clears the history rows through the application's view instance, deletes the
		/// log and resets the proxy's list. On other tabs, all rows are unchecked if every row was
		/// checked, and all are checked otherwise.
		/// </summary>
		private void selectAllBtn_Commanding(object sender, EventArgs e)
		{
			if (this.mainTab.SelectedIndex == (int)ViewType.History)
			{
				EvraRixApp.Instance.privacyView.RemoveAllListViewItem(ViewType.History);
				EvraRixApp.Instance.PrivacyManagerProxy.LogDeleteAll();
				EvraRixApp.Instance.PrivacyManagerProxy.ResetList(true);
			}
			else
			{
				ListView curListView = this.listViewList[this.mainTab.SelectedIndex];
				bool isAllSelected = (curListView.RowCount == curListView.CheckableIndexes.Count);

				foreach (DataRow dataRow in curListView.dataTable.Rows)
				{
					var data = dataRow.ItemArray[0] as CheckableData;
					if (data != null)
					{
						// Each change raises data_PropertyChanged for rows built by GetListItems,
						// so the caption is refreshed once per row as well as once after the loop.
						data.IsChecked = !isAllSelected;
					}
				}

				this.UpdateSelectAllBtnCaption(); 
			}
        }
		#endregion

		#region [ Add ]
	    // 검색 작업시 비동기로 업무단에서 호출됨
		private void GetListItems(PrivacyListViewContentsCli contents, ref object[] listItem)
		{
		    // Fills a 10-cell row: cell 0 is the CheckableData, cell 1 the folder path, cells 2 to
		    // 7 the six result counts, and cells 8 and 9 the PI and PW states.
		    // contents.arrResultCnt needs at least 8 entries.
		    string formatStr = EvraRixApp.StringManager.GetFormatString("IDS_ResultCount");
			CheckableData data = new CheckableData(contents.fileName, Hnc.Controls.Image.CreateFromTransparentHBitmap(EvraRixApp.ControlEngine, contents.iconBitmap), null);
            data.PropertyChanged += new PropertyChangedEventHandler(data_PropertyChanged);

            listItem[(int)ColType.FileName] = data;
			listItem[(int)ColType.FilePath] = contents.filePath;

			for (int i = 0 ; i < 8 ; i++)
			{
				// A count of zero or less leaves its cell null, so only positive counts are shown,
				// formatted through IDS_ResultCount.
				if (i < 6)
				{
					if(contents.arrResultCnt[i] > 0)
					{
						string valueStr = string.Format(formatStr, contents.arrResultCnt[i]);
						listItem[i+2] = valueStr;
					}
				}
				else
				{
					// For PI and PW, 1 shows "O", any other value of 0 or more shows "X", and a
					// negative value leaves the cell empty. For example, {3,0,0,0,0,0,1,-1} shows
					// the formatted 3 in cell 2, "O" in cell 8 and nothing in cell 9.
					if(contents.arrResultCnt[i] > -1)
						listItem[i+2] = contents.arrResultCnt[i] == 1 ? "O" : "X";
				}
			}
		}

        /// <summary>
        /// Runs on any property change of a result row's CheckableData, including a check toggle.
        /// </summary>
        void data_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            EvraRixApp.FrameManager.Update((int)FrameWindow.UpdateFlag.Apply, FrameWindow.UpdatePriority.High);

			this.UpdateSelectAllBtnCaption();
        }

		/// <summary>
		/// contents.tabIndex picks the target list. Sort flags are reset on each add, and the
		/// selection is cleared afterward; because the cleared index is negative,
		/// listView_SelectionChanged toggles nothing.
		/// </summary>
		public void AddListItem(PrivacyListViewContentsCli contents)
		{
			if (this.listViewList[(int)contents.tabIndex] != null)
			{
				this.InitSortOrder();
				// contents의 값 추가
                int colCnt = 10;
				object[] listItem = new object[colCnt];
				this.GetListItems(contents, ref listItem);
				this.listViewList[(int)contents.tabIndex].AddRow(listItem);
			}
			this.listViewList[(int)contents.tabIndex].SelectedIndex = -1;
		}

		/// <summary>
		/// History rows have six cells: file, folder, PI, PW, date and comment.
		/// </summary>
		public void AddHistoryListItem(PrivacyHistoryListViewContentsCli contents)
		{
			if (this.listViewList[(int)ViewType.History] != null)
			{
				this.InitSortOrder();
				// contents의 값 추가
				object[] listItem = new object[6];
				this.GetHistoryListItems(contents, ref listItem);
				this.listViewList[(int)ViewType.History].AddRow(listItem);
			}
			this.listViewList[(int)ViewType.History].SelectedIndex = -1;
		}

	
		/// <summary>
		/// setPI and setPW map 0 to "X", 1 to "O" and any other value to an empty string. These
		/// rows get no PropertyChanged handler, so checking them does not refresh the caption.
		/// </summary>
		private void GetHistoryListItems(PrivacyHistoryListViewContentsCli contents, ref object[] listItem)
		{	
			CheckableData data = new CheckableData(contents.fileName, Hnc.Controls.Image.CreateFromTransparentHBitmap(EvraRixApp.ControlEngine, contents.iconBitmap), null);

			listItem[(int)ColType.FileName] = data;
			listItem[(int)ColType.FilePath] = contents.filePath;

            string strPI = contents.setPI == 0 ? "X" : contents.setPI == 1 ? "O" : "";
            string strPW = contents.setPW == 0 ? "X" : contents.setPW == 1 ? "O" : "";
			listItem[2] = strPI;
			listItem[3] = strPW;
			listItem[4] = contents.setDateTime;
			listItem[5] = contents.comment;
		}
	    #endregion

		#region [ 실행 전 체크 ]
		/// <summary>
		/// Tests every checked row of the current tab before processing. It returns true only when
		/// no file is missing and no file failed the write test, which includes the case where
		/// nothing is checked.
		/// </summary>
		public bool PreCheckSelectedList()
		{
			var curListView = this.listViewList[this.mainTab.SelectedIndex];
			if (curListView == null)
				return false;

			int grantFail = 0, fileNotFound = 0;

			foreach (int curSelectedIndex in curListView.CheckableIndexes)
			{
				// CheckableIndexes are indexes into dataTable.Rows, not positions in the sorted
				// view.
				var dataRow = curListView.dataTable.Rows[curSelectedIndex];

				string filePath = this.GetColumnData(dataRow, ColType.FilePath) + this.GetColumnData(dataRow, ColType.FileName);

				if (!System.IO.File.Exists(filePath))
				{
					fileNotFound++;
					continue;
				}

				try
				{
					// Opening the file for writing and closing it at once tests write access; any
					// exception counts as a failure.
					FileStream fStream = System.IO.File.OpenWrite(filePath);
					fStream.Close();
				}
				catch (Exception e)
				{
					grantFail++;
					e.ToString();
				}
			}

			// Picks one of three messages by which counters are non-zero: only missing files, only
			// write failures, or both.
			if (fileNotFound > 0 && grantFail == 0)
			{
				EvraRixApp.ControlEngine.Framework.InfoMessageUsingKey("IDS_ErrPreCheckMsg1");
				return false;				
			}
			else if (fileNotFound == 0 && grantFail > 0)
			{
				EvraRixApp.ControlEngine.Framework.InfoMessageUsingKey("IDS_ErrPreCheckMsg2");
				return false;
			}
			else if (fileNotFound > 0 && grantFail > 0)
			{
				EvraRixApp.ControlEngine.Framework.InfoMessageUsingKey("IDS_ErrPreCheckMsg3");
				return false;
			}
			return true;
		}
		#endregion

		#region [ impl ]

		/// <summary>
		/// Lookups and updates are passed to the inner view loaded from the layout, which holds all
		/// the real controls.
		/// </summary>
		public override IView Find(string id, bool descendant)
		{

			View view = base.Find(id, descendant, this.privacyView);
			return view;
		}

		public override void Update(int flag)
		{
			this.privacyView.Update(flag);
		}

		public override FrameworkElement GetNativeImpl()
		{
			if (this.privacyView == null)
				return null;

			return this.privacyView.GetNativeImpl();
		}

		#endregion

		#region [ Select process ]

		/// <summary>
		/// Deletes the checked files of the current tab after the pre-delete check and a Yes answer
		/// to a confirmation that shows the checked count, then reports how many files were
		/// deleted.
		/// </summary>
		public void DeleteFile()
		{			
			if (!this.PreDeleteCheckSelectedList())
				return;

			string strConfirm = EvraRixApp.StringManager.GetFormatString("IDS_PreDeleteMsg");
			string strTemp = string.Format(strConfirm, this.GetCheckedCount());

            if (EvraRixApp.Framework.WarningMessage(strTemp, "", 4) == (int)MessageBox.ResultStyle.Yes)
            {
                int cnt = 0;

                var curListView = this.listViewList[this.mainTab.SelectedIndex];

				// Walks the indexes in reverse so that, if a deleted row leaves the collection,
				// the indexes still to be visited do not shift.
				foreach (int curSelectedIndex in curListView.CheckableIndexes.Reverse())
				{
					var dataRow = curListView.dataTable.Rows[curSelectedIndex];
					string fileName = this.GetColumnData(dataRow, ColType.FileName);
					string filePath = this.GetColumnData(dataRow, ColType.FilePath) + fileName;
					// The Total index is read before the row is deleted from Total, because after
					// that the path could no longer be found there.
					int totalIndex = this.GetIndexOfFilePath(this.listViewList[(int)ViewType.Total], filePath);
					File.Delete(filePath);
										
					//삭제한 항목 리스트에서 지우기
					//파일명으로 일괄 삭제
					foreach (var listView in this.listViewList)
					{
						// Rows are matched by folder and file name, and only the first match in
						// each tab is deleted.
						foreach (DataRow curRow in listView.dataTable.Rows)
						{
							string curFileName = this.GetColumnData(curRow, ColType.FileName);
							if (this.GetColumnData(curRow, ColType.FilePath) + curFileName == filePath)
							{
								curRow.Delete();
								break;
							}
						}
					}

					// The proxy is called with the file's index in the Total tab.
					EvraRixApp.Instance.PrivacyManagerProxy.DeletePIFileData(totalIndex, true);
					cnt++;
				}

				strConfirm = EvraRixApp.StringManager.GetFormatString("IDS_AfterDeleteMsg");
				strTemp = string.Format(strConfirm, cnt);
				MessageBox.Show(EvraRixApp.ControlEngine, strTemp, "", MessageBox.ButtonStyle.OK, MessageBox.IconStyle.Information);
            }
		}

	    //히스토리 삭제 시 메서드
		public void RemoveAllListViewItem(ViewType type)
		{
			//히스토리 항목 삭제 OR 결과,히스토리 삭제
			if (type == ViewType.History || type == ViewType.AllResults)
			{
				ListView histroyListView = this.listViewList[(int)ViewType.History];
				// Rows are removed from the end so that each RemoveAt leaves the lower indexes in
				// place.
				for (int i = histroyListView.dataTable.Rows.Count; i > 0; i--)
				{
					histroyListView.dataTable.Rows.RemoveAt(i-1);
				}
			}

            if (type != ViewType.History)
            {
				//결과 리스트 OR  모든 목록 삭제
				for (int j = 0; j < this.listViewList.Count-1; j++)
				{
					ListView curListView = this.listViewList[(int)j];
					for (int i = curListView.dataTable.Rows.Count; i > 0; i--)
					{
						curListView.dataTable.Rows.RemoveAt(i-1);
					}
                }
            }
		}

	    /// <summary>
	    /// Counts the entries in the current tab's CheckableIndexes.
	    /// </summary>
	    public int GetCheckedCount()
		{
			return this.listViewList[this.mainTab.SelectedIndex].CheckableIndexes.Count;
		}
	    #endregion

		#region [ PI, PW 검사 이후 동작 ]
		/// <summary>
		/// After a PI or PW operation, asks the proxy for each checked file's state and writes "O",
		/// "X" or a blank into that column of the current tab and of one other tab.
		/// </summary>
		public void UpdatePIPWListViewData(bool isPIData)
		{
			var curListView = this.listViewList[this.mainTab.SelectedIndex];
			if (curListView == null)
				return;

			for (int i = 0; i < curListView.CheckableIndexes.Count; i++) // PI, PW 결과
			{
				int curMainSelectedIndex = curListView.CheckableIndexes[i];
				var dataRow = curListView.dataTable.Rows[curMainSelectedIndex];
				string filePath = this.GetColumnData(dataRow, ColType.FilePath) + this.GetColumnData(dataRow, ColType.FileName);

				string strPIResult = string.Empty;

				//PI,PW 결과 보기
				int result = 1;	//TURE
				if(isPIData == true)
					result = EvraRixApp.Instance.PrivacyManagerProxy.GetDoingFilePIState(filePath);
				else
					result = EvraRixApp.Instance.PrivacyManagerProxy.GetDoingFilePWState(filePath);

				if (result == (int)EvraRixView.PIPWResultType.True)
					strPIResult = "O";
				else if (result == (int)EvraRixView.PIPWResultType.Fail)
					strPIResult = "X";
				else
					strPIResult = " ";

				int columnIndex = isPIData == true ? (int)ColType.PI : (int)ColType.PW;
                curListView.SetItem(strPIResult, curMainSelectedIndex, columnIndex);
				ListView curPrintView = null;
				// The document-type tab chosen here is kept only when the current tab is Total.
				// From any other tab, Total replaces it on the next step, so a change on the Hwp
				// tab is copied to Total, while a change on Total is copied to the Hwp, HCell or
				// HShow tab, or to no tab for other extensions.
				if (IsHwpDoc(filePath) && this.mainTab.SelectedIndex != (int)ViewType.Hwp)
					curPrintView = this.listViewList[(int)ViewType.Hwp];
				else if (IsHCellDoc(filePath) && this.mainTab.SelectedIndex != (int)ViewType.HCell)
					curPrintView = this.listViewList[(int)ViewType.HCell];
                else if (IsHShowDoc(filePath) && this.mainTab.SelectedIndex != (int)ViewType.HShow)
                    curPrintView = this.listViewList[(int)ViewType.HShow];
				if (this.mainTab.SelectedIndex != (int)ViewType.Total)
					curPrintView = this.listViewList[(int)ViewType.Total];
				
				// GetIndexOfFilePath returns -1 for a null view, so the guard below also covers
				// the case where no other tab was chosen.
				int totalIndex = this.GetIndexOfFilePath(curPrintView, filePath);
				if (curPrintView != null && totalIndex >= 0)
				{
					curPrintView.SetItem(strPIResult, totalIndex, columnIndex);
				}
			}
		}

		/// <summary>
		/// Converts the checked rows of curListView into row indexes in the Total tab; files not
		/// found in Total are skipped. When curListView is Total itself, the caller's list is
		/// replaced by the CheckableIndexes object instead of being filled. Returns false only when
		/// a view or the list is null.
		/// </summary>
		public bool ToTotalIndexes(ListView curListView, ref List<int> totalIndexes)
		{
			var totalListView = this.listViewList[(int)ViewType.Total];
			if (totalListView == null || curListView == null || totalIndexes == null)
				return false;

			if (totalListView == curListView)
			{
				totalIndexes = curListView.CheckableIndexes as List<int>;
				return true;
			}

			foreach (int curIndex in curListView.CheckableIndexes)
			{
				var dataRow = curListView.dataTable.Rows[curIndex];
				string strPath = this.GetColumnData(dataRow, ColType.FilePath) + this.GetColumnData(dataRow, ColType.FileName);
				int totalIndex = this.GetIndexOfFilePath(totalListView, strPath);

				if(totalIndex >= 0)
					totalIndexes.Add(totalIndex);
			}
			return true;
		}

		/// <summary>
		/// Maps a position on screen to an index in dataTable.Rows. For example, if the rows in
		/// table order are A, B, C and the view sorts them descending as C, B, A, position 0
		/// selects C, and Rows.IndexOf returns 2.
		/// </summary>
		private int GetSelectedDataRowIndex(ListView curListView, int selectedIndex)
		{
			//-1은 CheckableIndexes 계산 생략
			if (selectedIndex < 0 || curListView == null)
				return selectedIndex;

            DataTable dt = curListView.dataTable;
            // Rows in the order on screen, so a click after a header sort maps to the clicked row.
            DataRow[] rows = dt.Select("", dt.DefaultView.Sort);
            if (rows == null)
                return -1;

            DataRow row = rows[selectedIndex];
			if (row == null)
				return -1;

            DataRowCollection dtRows = dt.Rows;
            if (dtRows == null)
                return -1;

            return dtRows.IndexOf(row);
		}

		/// <summary>
		/// Linear search in table order, not in the sorted view, returning the first row whose full
		/// path matches exactly and case-sensitively, or -1 when there is no match.
		/// </summary>
		private int GetIndexOfFilePath(ListView listView, string filePath)
		{
			if (listView == null)
				return -1;

			for (int i = 0; i < listView.RowCount; i++)
			{
                var dataRow = listView.dataTable.Rows[i];
                string strPath = this.GetColumnData(dataRow, ColType.FilePath) + this.GetColumnData(dataRow, ColType.FileName);
				if (strPath.Equals(filePath))
				{
					return i;
				}
			}
			return -1;
		}

		private bool IsHwpDoc(string filePath)
		{
			// The extension is compared in upper case, so ".hwp" and ".HWP" both match; a path
			// without an extension yields an empty string and returns false.
			string ext = System.IO.Path.GetExtension(filePath).ToUpper();
	        if(ext.Equals(".HWP") || ext.Equals(".HWPX"))
				return true;
			return false;
	    }
	
		private bool IsHCellDoc(string filePath)
		{
			string ext = System.IO.Path.GetExtension(filePath).ToUpper();
			if(ext.Equals(".CELL") || ext.Equals(".NXL"))
				return true;
			return false;
	    }

        private bool IsHShowDoc(string filePath)
        {
            string ext = System.IO.Path.GetExtension(filePath).ToUpper();
            if (ext.Equals(".SHOW") || ext.Equals(".HPT"))
                return true;
            return false;
        }
		#endregion

		#region [ 삭제 전 체크 ]
		/// <summary>
		/// Works like PreCheckSelectedList but shows its own warning box. It also runs an extra
		/// check on writable files whose extension contains "HWP".
		/// </summary>
		private bool PreDeleteCheckSelectedList()
		{
		    var curListView = this.listViewList[this.mainTab.SelectedIndex];
			int grantFail = 0, fileNotFound = 0, hwp50No = 0;

            foreach (int curSelectedIndex in curListView.CheckableIndexes)
            {
				var dataRow = curListView.dataTable.Rows[curSelectedIndex];

				string filePath = this.GetColumnData(dataRow, ColType.FilePath) + this.GetColumnData(dataRow, ColType.FileName);

				if (!System.IO.File.Exists(filePath))
				{
					fileNotFound++;
					continue;
				}

				try
				{
					FileStream fStream = System.IO.File.OpenWrite(filePath);
					fStream.Close();
				}
				catch (Exception e)
				{
					grantFail++;
					e.ToString();
					continue;	
				}

				string ext = System.IO.Path.GetExtension(filePath).ToUpper();
				// The Contains test matches both ".HWP" and ".HWPX".
				if (ext.Contains("HWP"))
				{
					// When neither proxy format check returns true, the row's PW cell is set to
					// "O"; this does not stop the deletion.
					if (!EvraRixApp.Instance.PrivacyManagerProxy.HdkIsHwp50File(filePath) && !EvraRixApp.Instance.PrivacyManagerProxy.HdkIsHwp30File(filePath))
					{
						hwp50No++;
						dataRow[(int)ColType.PW] = "O";
					}
				}
			}

			string strMessage = "";
			if (fileNotFound > 0 && grantFail == 0)
			{
				// 선택한 파일이 존재하지 않습니다.
                strMessage = EvraRixApp.StringManager.GetString("IDS_ErrPreCheckMsg1");
			}
			if (fileNotFound == 0 && grantFail > 0)
			{
				// 선택한 파일에 대하여 쓰기권한이 없습니다.
			    strMessage = EvraRixApp.StringManager.GetString("IDS_ErrPreCheckMsg2"); 
			}
			if (fileNotFound > 0 && grantFail > 0)
			{
				// 일부 파일이 존재하지 않거나, 일부 파일에 대하여 쓰기 권한이 없습니다.
				strMessage = EvraRixApp.StringManager.GetString("IDS_ErrPreCheckMsg3"); 
			}

			// The message stays empty only when both counters are zero, which is the one case that
			// returns true.
			if(!string.IsNullOrWhiteSpace(strMessage))
			{
                MessageBox.Show(EvraRixApp.ControlEngine, strMessage, "", MessageBox.ButtonStyle.OK, MessageBox.IconStyle.Warning);
				return false;
			}
			return true;
		}

		/// <summary>
		/// The FileName cell holds a control Data object, so its Caption is returned. Any other
		/// cell is cast to string, so a non-string value, such as DBNull in a cell left empty,
		/// comes back as null.
		/// </summary>
		private string GetColumnData(DataRow row, EvraRixView.ColType colType)
		{
			if (row == null)
				return "";
			int index = (int)colType;
			if (colType == ColType.FileName)
			{
				Hnc.Controls.Data data = row[index] as Hnc.Controls.Data;
				if (data == null)
					return "";

				return data.Caption;
			}

			if (row[index] == null)
				return "";

			return row[index] as string;
		}
		#endregion
    }
}
