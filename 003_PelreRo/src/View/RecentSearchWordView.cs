/*
 * Shows recently searched words in a list beside a result pane and a thesaurus pane that can be
 * collapsed, and keeps that list in step with searches and with a file. Init finds the child
 * controls by ID in the view widget, subscribes their events and sets up a four-column table whose
 * search-time column is hidden. Finished searches call UpdateRecentSearchWord to put a word at the
 * top with a raised count, and a selection change in the list runs SearchSelectedKeyword.
 * ReadRecentSearchWord and WriteRecentSearchWord copy rows between the list and the manager's
 * RecentSearchWord store. The list, result pane and button sit in static fields, so the static
 * methods and every instance share the same controls.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Windows;
using System.Windows.Input;
using System.Windows.Documents;
using System.Windows.Controls;
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Office.Controls.Widgets;
using Hnc.Office.Controls;
using GridSplitter = Hnc.Controls.Widgets.GridSplitter;
using ListView = Hnc.Controls.Widgets.ListView;
using Button = Hnc.Controls.Widgets.Button;
using ContextMenu = Hnc.Controls.Views.ContextMenu;


namespace PelreRo.View
{
    /// <summary>
    /// 최근 검색한 단어 뷰입니다.
    /// </summary>
    public class RecentSearchWordView : DicView
    {
        #region Fields

        private GridSplitter gridSplitter;
        /// <summary>
        /// Static so that the static UpdateRecentSearchWord and SearchSelectedKeyword can reach the
        /// list; every instance shares it, and disposing any instance sets it to null for all.
        /// </summary>
        private static ListView s_WordList;
        /// <summary>
        /// Static and shared like the word list; SearchSelectedKeyword writes the empty-list
        /// message straight into this control.
        /// </summary>
        private static DicCtrl s_SearchResult;
        private static Button s_ThesaurusButton;
        /// <summary>
        /// Instance field, unlike the other panes, and toggled between visible and collapsed by the
        /// thesaurus button.
        /// </summary>
        private DicCtrl thesaurusResult;
        private bool disposed;

        #endregion

        #region Property

        /// <summary>
        /// 그리드스플리터 등록
        /// </summary>
        public GridSplitter GridSplitter { get { return gridSplitter; } }
        /// <summary>
        /// 최근 검색한 단어 리스트뷰 등록
        /// </summary>
        public ListView WordList { get { return s_WordList; } }
        /// <summary>
        /// 검색결과뷰 등록
        /// </summary>
        public DicCtrl SearchResult { get { return s_SearchResult; } }
        /// <summary>
        /// 유의어버튼뷰 등록
        /// </summary>
        public Button ThesaurusButton { get { return s_ThesaurusButton; } }
        /// <summary>
        /// 유의어사전보기뷰 등록
        /// </summary>
        public DicCtrl ThesaurusResult { 
            get { 
                return thesaurusResult; 
            }
        }
        /// <summary>
        /// 유의어사전창을 닫을 때 True
        /// </summary>
        private bool? IsCollapsedThesaurusDic { 
            // Starts as false when the constructor runs Init; s_ThesaurusButton_Commanding flips
            // it on each press, and when it is null neither branch there runs and negation keeps
            // it null.
            get; 
            set; 
        }
        #endregion

        #region Constructors

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="v">문서를 담는 컨테이너</param>
        /// <param name="viewType">뷰타입</param>
        public RecentSearchWordView(Hnc.Controls.Views.View v, ViewType viewType) : base(v, viewType)
        {
            if (!IsInit)
            {
                // Init runs only while IsInit is false, and its result is stored, so a failed
                // lookup leaves IsInit false.
                IsInit = Init();
                // False makes the first button press collapse the thesaurus pane and change the
                // caption to the open text.
                IsCollapsedThesaurusDic = false; ;
            }
        }

        #endregion

        #region Destructors
        /// <summary>
        /// The finalizer has no body; controls and event handlers are released only through
        /// Dispose.
        /// </summary>
        ~RecentSearchWordView()
        {
        }
        /// <summary>
        /// 소멸자
        /// </summary>
        /// <param name="disposing"></param>
        protected override void
            Dispose(bool disposing)
        {
            // The disposed flag makes a second call a no-op, so the static fields are not touched
            // twice.
            if (disposed)
                return;
            if (disposing)
            {
                // Handlers are detached first, while the controls still exist; the null checks
                // inside cover a failed Init.
                UnregisterEvent();
                if (gridSplitter != null)
                {
                    gridSplitter.Dispose();
                    gridSplitter = null;
                }
                if (s_WordList != null)
                {
                    if (0 < s_WordList.RowCount)
                    {
                        // Rows are cleared only when there are any; Dispose is called either way.
                        s_WordList.Clear();
                    }
                    s_WordList.Dispose();
                    s_WordList = null;
                }
                if (s_SearchResult != null)
                {
                    // The document's blocks are emptied before the control is disposed, and the
                    // same is done for the thesaurus pane below.
                    s_SearchResult.Document.Blocks.Clear();
                    s_SearchResult.Dispose();
                    s_SearchResult = null;
                }
                if (s_ThesaurusButton != null)
                {
                    s_ThesaurusButton.Dispose();
                    s_ThesaurusButton = null;
                }
                if (thesaurusResult != null)
                {
                    thesaurusResult.Document.Blocks.Clear();
                    thesaurusResult.Dispose();
                    thesaurusResult = null;
                }
            }
            // The base class is disposed on both paths, and the flag is set only after it returns.
            base.Dispose(disposing);
            disposed = true;
        }

        #endregion

        /// <summary>
        /// 이벤트 등록해제
        /// </summary>
        private void UnregisterEvent()
        {
            // Each removal mirrors a subscription in Init, so a handler removed here must also be
            // subscribed there, and the other way round.
            if (s_WordList != null)
            {
                s_WordList.MouseRightButtonUp -= new MouseButtonEventHandler(s_WordList_MouseRightButtonUp);
                s_WordList.SelectionChanged -=new SelectionChangedEventHandler(s_WordList_SelectionChanged);
                s_WordList.HeaderClicked -= new RoutedEventHandler(s_WordList_HeaderClicked);
            }
            if (s_SearchResult != null)
            {
                s_SearchResult.DoubleClicked -= new MouseButtonEventHandler(s_SearchResult_DoubleClicked);
                s_SearchResult.SelectionChanged -= new RoutedEventHandler(s_SearchResult_SelectionChanged);
            }
            if (thesaurusResult != null)
            {
                thesaurusResult.DoubleClicked -= new MouseButtonEventHandler(thesaurusResult_DoubleClicked);
            }
            if (s_ThesaurusButton != null)
            {
                s_ThesaurusButton.Commanding -= new EventHandler(s_ThesaurusButton_Commanding);
            }
        }

        /// <summary>
        /// 뷰 초기화 작업
        /// </summary>
        /// <returns>성공여부</returns>
        protected override bool Init()
        {
            // Every control is looked up by ID, searching nested widgets too, and a missing one or
            // a wrong type makes Init return false before any event is subscribed.
            if (ViewWidget != null)
            {
                gridSplitter = ViewWidget.Find("IDC_GridSplitter", true) as GridSplitter; 
                if (gridSplitter == null)
                    return false;
                // The splitter is disabled, so the user cannot drag the boundary between the
                // panes.
                gridSplitter.IsEnabled = false;
                s_WordList = ViewWidget.Find("IDC_RecentSearchWordList", true) as ListView;
                if (s_WordList == null)
                    return false;
                s_SearchResult = ViewWidget.Find("IDC_SearchResult", true) as DicCtrl;
                if (s_SearchResult == null)
                    return false;
                s_ThesaurusButton = ViewWidget.Find("IDC_ThesaurusButton", true) as Button;
                if (s_ThesaurusButton == null)
                    return false;
                thesaurusResult = ViewWidget.Find("IDC_ThesaurusResult", true) as DicCtrl;
                if (thesaurusResult == null)
                    return false;
            }

            // Subscriptions happen only after every lookup has succeeded; UnregisterEvent removes
            // the same seven handlers.
            s_WordList.MouseRightButtonUp += new MouseButtonEventHandler(s_WordList_MouseRightButtonUp);
            s_SearchResult.DoubleClicked += new MouseButtonEventHandler(s_SearchResult_DoubleClicked);
            s_SearchResult.SelectionChanged += new RoutedEventHandler(s_SearchResult_SelectionChanged);
            thesaurusResult.DoubleClicked += new MouseButtonEventHandler(thesaurusResult_DoubleClicked);
            s_WordList.SelectionChanged += new SelectionChangedEventHandler(s_WordList_SelectionChanged);
            s_WordList.HeaderClicked += new RoutedEventHandler(s_WordList_HeaderClicked);
            s_ThesaurusButton.Commanding += new EventHandler(s_ThesaurusButton_Commanding);

            // Old header columns are removed before the new ones are assigned.
            if(s_WordList.Header != null && 0 < s_WordList.Header.Count)
            {
                s_WordList.Header.Clear();
            }
            ObservableCollection<ListViewHeaderData> header = new ObservableCollection<ListViewHeaderData>();
            // The header text comes from the string table, and s_WordList_HeaderClicked compares
            // clicks against the same strings; the second argument binds each column to a
            // DataTable column of that name.
            header.Add(new ListViewHeaderData(PelreRoApp.StringManager.GetString("IDS_TitleWord"), "TitleWord", ListViewItemStyle.TextBlock, 95, TextAlignment.Left));
            header.Add(new ListViewHeaderData(PelreRoApp.StringManager.GetString("IDS_DicTitle"), "DicTitle", ListViewItemStyle.TextBlock, 90, TextAlignment.Left));
            header.Add(new ListViewHeaderData(PelreRoApp.StringManager.GetString("IDS_SearchCount"), "SearchCount", ListViewItemStyle.TextBlock, 50, TextAlignment.Left));
            // The search-time column has width 0 and is hidden below; it stays in the table so it
            // can be sorted and saved.
            header.Add(new ListViewHeaderData(PelreRoApp.StringManager.GetString("IDS_RecentSearchTime"), "RecentTime", ListViewItemStyle.TextBlock, 0, TextAlignment.Left));

            // A new table is built only when the list has no rows, so existing rows are kept.
            if (s_WordList.RowCount == 0)
            {
                s_WordList.dataTable = new DataTable();
                s_WordList.dataTable.Columns.Add(new DataColumn("TitleWord"));
                s_WordList.dataTable.Columns.Add(new DataColumn("DicTitle"));
                // SearchCount is typed int, so sorting orders counts as numbers, for example 2
                // before 10 when ascending.
                s_WordList.dataTable.Columns.Add(new DataColumn("SearchCount", typeof(int)));
                s_WordList.dataTable.Columns.Add(new DataColumn("RecentTime"));
            }

            s_WordList.Header = header;
            // Column index 3 is RecentTime, the fourth header entry.
            s_WordList.HideColumn(3, true);
            s_WordList.Margin = new Thickness(11, 11, -2, 11);
            s_SearchResult.Margin = new Thickness(-3, 11, 11, 0);
            s_ThesaurusButton.Margin = new Thickness(0, -1, 14, 1);
            thesaurusResult.Margin = new Thickness(-3, 0, 11, 11);
            s_WordList.Width = 252;
            s_ThesaurusButton.Height = 20;
            thesaurusResult.Height = 147;

            return true;
        }

        /// <summary>
        /// 유의어사전 Open/Close
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void s_ThesaurusButton_Commanding(object sender, EventArgs e)
        {
            // When the flag is true the pane is shown and the caption offers closing it; when it
            // is false the pane is collapsed and the caption offers opening it.
            if (IsCollapsedThesaurusDic == true)
            {
                s_ThesaurusButton.Caption = PelreRoApp.StringManager.GetString("IDS_ThesaurusClose");
                thesaurusResult.Visibility = Hnc.Controls.AttrType.Visibility.Visible;   
            }
            else if (IsCollapsedThesaurusDic == false)
            {
                s_ThesaurusButton.Caption = PelreRoApp.StringManager.GetString("IDS_ThesaurusOpen");
                thesaurusResult.Visibility = Hnc.Controls.AttrType.Visibility.Collapsed;
            }
            // Negating after the change means the flag next tells the opposite branch to run.
            IsCollapsedThesaurusDic = !IsCollapsedThesaurusDic;
        }

        /// <summary>
        /// 뷰문서 selection 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void s_SearchResult_SelectionChanged(object sender, RoutedEventArgs e)
        {
            // The copy button lives in the frame window, not in this view, so it is looked up
            // there on every selection change.
            Button ctrl = PelreRoApp.Instance.FrameWindow.Find("IDC_TextCopy_Button", true) as Button;
            if (ctrl == null)
                return;
            // The sender is cast to DicCtrl; the button is enabled only while some text is
            // selected.
            if (!(sender as DicCtrl).Selection.IsEmpty)
            {
                ctrl.IsEnabled = true;
            }
            else 
            {
                ctrl.IsEnabled = false;
            }
        }
        /// <summary>
        /// 오름차순 혹은 감소차순을 이용해 Sort
        /// </summary>
        /// <param name="column">column 이름</param>
        /// <param name="isDescendingOrder">True->감소, False->오름차순</param>
        /// <returns></returns>
        private DataTable Sort(string column, bool isDescendingOrder)
        {
            // The column name goes straight into the sort expression, for example "TitleWord desc"
            // for descending order.
            string queryString = null;

            if (isDescendingOrder)
            {
                queryString = string.Format("{0} desc", column);
            }
            else
            {
                queryString = string.Format("{0} asc", column);                
            }
            // Setting the sort on DefaultView also leaves that order on the table's default view.
            s_WordList.dataTable.DefaultView.Sort = queryString;
            // ToTable returns a new table holding the rows in the sorted order.
            return s_WordList.dataTable.DefaultView.ToTable();
        }

        /// <summary>
        /// Header 클릭됨
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void s_WordList_HeaderClicked(object sender, RoutedEventArgs e)
        {
            // The clicked header is matched by its display text against the same localized strings
            // used to build the header.
            string columnText = s_WordList.ClickedHeaderColumnText;
            DataTable dataTable = null;

            if (columnText == PelreRoApp.StringManager.GetString("IDS_TitleWord"))
            {
                // Each column keeps its own flag, and all flags start false, so the first click on
                // TitleWord sorts "TitleWord asc" and sets the flag to true, and the next click
                // sorts descending.
                dataTable = Sort("TitleWord", s_IsDescendingOrder[0]);
                s_IsDescendingOrder[0] = !s_IsDescendingOrder[0];
            }
            else if (columnText == PelreRoApp.StringManager.GetString("IDS_DicTitle"))
            {
                dataTable = Sort("DicTitle", s_IsDescendingOrder[1]);
                s_IsDescendingOrder[1] = !s_IsDescendingOrder[1];
            }
            else if (columnText == PelreRoApp.StringManager.GetString("IDS_SearchCount"))
            {
                dataTable = Sort("SearchCount", s_IsDescendingOrder[2]);
                s_IsDescendingOrder[2] = !s_IsDescendingOrder[2];
            }
            else
                return;
            
            if (0 < s_WordList.RowCount)
            {
                s_WordList.Clear();
            }
            // The list's table is replaced with the sorted copy from Sort.
            s_WordList.dataTable = dataTable;
        }

        /// <summary>
        /// 최근 단어장 우클릭 이벤트
        /// </summary>
        /// <param name="sender">뷰</param>
        /// <param name="e">이벤트인자</param>
        private void s_WordList_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The context menu is loaded by ID on each right-click and opened only if loading
            // returns a menu.
            ContextMenu ctxMenu = PelreRoApp.ContextMenuManager.Load("IDC_RecentSearchWordMenu", true);
            if (ctxMenu == null)
                return;
            PelreRoApp.ContextMenuManager.Open(ctxMenu);
        }
        /// <summary>
        /// 유의어 더블클릭시
        /// </summary>
        /// <param name="sender">컨트롤</param>
        /// <param name="e">인자</param>
        private void thesaurusResult_DoubleClicked(object sender, MouseButtonEventArgs e)
        {
            // The text that the control's WordBreak yields is handed to the manager to search.
            PelreRoManager.Instance.SearchDoubleClickedKeyword(thesaurusResult.WordBreak);
        }
        /// <summary>
        /// 본문 더블클릭시
        /// </summary>
        /// <param name="sender">컨트롤</param>
        /// <param name="e">인자</param>
        private void s_SearchResult_DoubleClicked(object sender, MouseButtonEventArgs e)
        {
            PelreRoManager.Instance.SearchDoubleClickedKeyword(s_SearchResult.WordBreak);
        }
        /// <summary>
        /// 필터식에 넣을 문자열의 작은따옴표를 이스케이프한다.
        /// </summary>
        /// <param name="value">값</param>
        /// <returns>이스케이프된 값</returns>
        private static string EscapeFilterValue(string value)
        {
            // Doubling single quotes keeps a value inside its quoted literal in a DataTable
            // filter, so "it's" becomes 'it''s'; null is passed through.
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// 검색완료 후 최근 검색한 단어에 단어를 추가시켜주는 함수
        /// </summary>
        /// <param name="keyword">검색하는 키워드</param>
        /// <param name="dicTitle">사전이름</param>
        public static void UpdateRecentSearchWord(string keyword, string dicTitle)
        {
            //뷰타임이 스타트페이지, 등록뷰가 아닌 경우
            if (-1 < (int)PelreRoViewManager.Instance.GetCurrentView().ViewType)
            {

                // The shared list is reached through the registered view, and without that view no
                // row is added.
                RecentSearchWordView v = PelreRoViewManager.Instance.GetView(ViewType.RecentSearchView) as RecentSearchWordView;
                if (v == null)
                    return;

                // 넣을 인수 만들기
                object[] insertWord = new object[4];           

                // 같은 단어가 있으면 select한 후 
                DataRow[] SelectedRows = v.WordList.dataTable.Select(string.Format("{0} = '{1}' AND {2} = '{3}'", "TitleWord", EscapeFilterValue(keyword), "DicTitle", EscapeFilterValue(dicTitle)));
                // The filter matches both the word and the dictionary title, so the same word
                // found in two dictionaries gives two rows.
                if (SelectedRows.Length == 1)
                {
                    insertWord[0] = keyword;
                    insertWord[1] = dicTitle;

                    // The count column holds numbers, so it sorts by value. The search time becomes
                    // the current time.
                    int searchCount = Convert.ToInt32(SelectedRows[0].ItemArray[2]);
                    // For one match the old count is raised by one, so a row showing 3 comes back
                    // showing 4 with the current time.
                    long recentTime = PelreRoManager.Instance.RecentSearchWord.GetCurTime();
                    searchCount++;
                    insertWord[2] = searchCount;
                    insertWord[3] = recentTime;

                    // The old row is removed so that the re-inserted row does not leave a
                    // duplicate.
                    v.WordList.dataTable.Rows.Remove(SelectedRows[0]);                  
                }
                // 같은 단어가 없으면
                else if (SelectedRows.Length == 0)
                {
                    long recentTime = PelreRoManager.Instance.RecentSearchWord.GetCurTime();
                    insertWord[0] = keyword;
                    insertWord[1] = dicTitle;
                    // A word seen for the first time starts with a count of 1.
                    insertWord[2] = 1;
                    insertWord[3] = recentTime;
                }
                else
                {
                    // 이럴 경우 없는 match 횟수가 2개 이상 검색되었음.
                    return;
                }

                // Index 0 puts the new or updated row at the top of the list.
                v.WordList.InsertRow(insertWord, 0);
            }
        }
        /// <summary>
        /// 최근 검색한 단어장, 그리드 등을 저장한다.
        /// </summary>
        /// <param name="path">저장할 파일이름</param>
        /// <returns>쓰기 성공</returns>
        public bool WriteRecentSearchWord(string path)
        {
            // The store is emptied first, so it receives only the current rows.
            PelreRoManager.Instance.RecentSearchWord.Clear();
            // Rows are copied in descending RecentTime order.
            DataTable dataTable = Sort("RecentTime", true);
      
            // Each row's four values are passed in column order: word, dictionary title, count and
            // time.
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                // A time value that is not a string reaches Convert as null and is written as 0.
                PelreRoManager.Instance.RecentSearchWord.SetRecentSearchWordInfo(dataTable.Rows[i].ItemArray[0] as string, dataTable.Rows[i].ItemArray[1] as string, Convert.ToInt32(dataTable.Rows[i].ItemArray[2]), Convert.ToInt32(dataTable.Rows[i].ItemArray[3] as string));  
            }

            // The result is the result of the store's Write.
            if (!PelreRoManager.Instance.RecentSearchWord.Write(path))
            {
                return false;
            }
            return true;
        } 
        /// <summary>
        /// 파일에서 최근 검색 단어를 읽어 리스트뷰에 넣는다.
        /// </summary>
        /// <param name="path">파일이름</param>
        /// <returns>파일 읽기 성공 여부</returns>
        public bool ReadRecentSearchWord(string path)
        {
            // 최근 검색 단어 초기화
            PelreRoManager.Instance.RecentSearchWord.Clear();
            // Both the store and the list are emptied before reading, so after a failed read both
            // stay empty.
            if (0 < s_WordList.RowCount)
            {
                s_WordList.Clear();
            }
            // 파일에 최근 기록이 있으면 읽는다. 파일을 읽고, 리스트뷰를 업데이트 시켜준다.
            if (PelreRoManager.Instance.RecentSearchWord.Read(path))
            {
                // Items are read by index from the store after Read has filled it.
                for (int i = 0; i < PelreRoManager.Instance.RecentSearchWord.GetCount(); i++)
                {
                    object[] item = new object[]{ 
                        PelreRoManager.Instance.RecentSearchWord.GetKeyword(i), 
                        PelreRoManager.Instance.RecentSearchWord.GetDicTitle(i),
                        PelreRoManager.Instance.RecentSearchWord.GetHits(i),
                        PelreRoManager.Instance.RecentSearchWord.GetRecentTime(i)
                    };
                    // Each item is added at the end, so the list keeps the saved order, newest
                    // first.
                    s_WordList.InsertRow(item, s_WordList.RowCount);
                }                

                // The first row, the newest, is selected after loading.
                s_WordList.SelectedIndex = 0;
            }
            else
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 최근 검색 뷰에서 단어장 단어를 검색하면 선택한 단어를 검색하는 함수
        /// </summary>
        public static void SearchSelectedKeyword()
        {
            // Returns without any action when the view is not registered.
            RecentSearchWordView view = PelreRoViewManager.Instance.GetView(ViewType.RecentSearchView) as RecentSearchWordView;
            if (view == null)
                return;
            int index = view.WordList.SelectedIndex;

            // A negative index means no row is selected, which the else branch handles by showing
            // the empty-list message.
            if (0 <= index)
            {
                // The word and the dictionary title come from columns 0 and 1 of the selected row.
                string keyword = s_WordList.GetItem(index, 0) as string;
                string dicTitle = s_WordList.GetItem(index, 1) as string;
                // The dictionary title picks the view type that the search is run for.
                ViewType viewType = PelreRoViewManager.Instance.ToViewType(dicTitle);

                // The manager gets the row index and this view's type as well; a null result means
                // the search found nothing to show.
                if (PelreRoManager.Instance.SearchSelectedKeyword(keyword, index, viewType, ViewType.RecentSearchView) == null)
                {
                    if (view != null)
                    {
                        // After a failed search both panes of this view are emptied so the
                        // previous word's text is not left.
                        view.SearchResult.Document.Blocks.Clear();
                        view.ThesaurusResult.Document.Blocks.Clear();
                    }
                    else
                    {
                        return;
                    }

                    // The English search view's panes are emptied too when that view exists.
                    SearchWordView view2 = PelreRoViewManager.Instance.GetView(ViewType.EnglishSearchView) as SearchWordView;

                    if (view2 != null)
                    {
                        view2.SearchResult.Document.Blocks.Clear();
                        view2.ThesaurusResult.Document.Blocks.Clear();
                    }
                    return;
                }
            }

            else
            {
                // With no selection, earlier results are cleared before the message is shown.
                PelreRoManager.Instance.SearchResultClear();

                Paragraph paragraph = new Paragraph();

                Run run = new Run();
                // The message sits in a 13-point run after a leading line break, centred in a new
                // FlowDocument.
                run.FontSize = 13;
                run.Text = "\n" + PelreRoApp.StringManager.GetString("IDS_RecentSearchWordEmpty");
                paragraph.Inlines.Add(run);
                paragraph.TextAlignment = TextAlignment.Center;

                FlowDocument fd = new FlowDocument();
                fd.Blocks.Add(paragraph);

                // The new document replaces the result pane's document.
                s_SearchResult.Document = fd;

                // -1 in RecentViewKeywordIndex records that no word is selected.
                PelreRoViewManager.Instance.RecentViewKeywordIndex = -1; //선택한 단어 index initialize
            }
        }
        /// <summary>
        /// 리스트뷰 selection이 바뀌면 본문을 보여주는 이벤트
        /// </summary>
        /// <param name="sender">객체</param>
        /// <param name="e">인자</param>
        private void s_WordList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Every change of the list's selection runs a new search for the selected row.
            SearchSelectedKeyword();
        }

        /// <summary>
        /// One sort flag for each of the four columns, static and shared, all false at first so the
        /// first click on a header sorts ascending.
        /// </summary>
        private static bool[] s_IsDescendingOrder = new bool[4];
    }
}
