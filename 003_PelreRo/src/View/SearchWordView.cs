/*
 * Runs the word-browsing dictionary view. A single-column word list sits on the left; the selected
 * entry, an irregular-verb panel and a collapsible thesaurus pane sit on the right, and the
 * frame's search combo is kept in step. Init finds the controls, sets the verb panel's font and
 * wires the handlers. Choosing a row searches it through PelreRoManager and writes the returned
 * text into the combo. At the first or last row, the Prev and Next buttons, and any key press,
 * call UpdateWordView, which picks the active dictionary and calls UpdateWordList to add one word
 * at that end. The word comes from the page cached in s_WordListData or from a freshly fetched
 * page.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;
using Hnc.Office.Controls.Widgets;

namespace PelreRo.View
{
	public class SearchWordView : DicView
	{
		#region Global Variable
		private Hnc.Controls.Panels.Grid gridPanel;
		public Hnc.Controls.Panels.Grid GridPanel
		{
			get { return gridPanel; }
			set { gridPanel = value; }
		}

		/// <summary>
		/// Static and shared with every instance; UpdateWordList grows it one row at a time at
		/// either end.
		/// </summary>
		private static Hnc.Controls.Widgets.ListView s_WordList;
		public Hnc.Controls.Widgets.ListView WordList
		{
			get { return s_WordList; }
		}

		private static Hnc.Office.Controls.Widgets.DicCtrl s_SearchResult;
		public Hnc.Office.Controls.Widgets.DicCtrl SearchResult
		{
			get { return s_SearchResult; }
		}

		private static Hnc.Controls.Widgets.RichEdit s_IrregularVerb;
		public Hnc.Controls.Widgets.RichEdit IrregularVerb
		{
			get { return s_IrregularVerb; }
		}

		private static Hnc.Controls.Widgets.Button s_ThesaurusButton;
		public Hnc.Controls.Widgets.Button ThesaurusButton
		{
			get { return s_ThesaurusButton; }
		}

		private Hnc.Office.Controls.Widgets.DicCtrl thesaurusResult;
		public Hnc.Office.Controls.Widgets.DicCtrl ThesaurusResult
		{
			get { return thesaurusResult; }
		}

		/// <summary>
		/// Set to false only when the constructor runs Init; while null, the thesaurus toggle has
		/// no effect, since negating null leaves null.
		/// </summary>
		private bool? IsCollapsedThesaurusDic
		{ get; set; }

		/// <summary>
		/// The search text box of the current frame, found in Init; UpdateWordView and the list
		/// selection handler write the current word into it.
		/// </summary>
		private Hnc.Controls.Widgets.ITextEditable SearchWordComboEditable;

		private bool disposed;
		#endregion
		
		public SearchWordView(Hnc.Controls.Views.View v, ViewType viewType)
			: base(v, viewType)
		{
			if (!IsInit)
			{
				IsInit = Init();

				IsCollapsedThesaurusDic = false;
			}
		}

		~SearchWordView()
		{ }
		
		/// <summary>
		/// Runs once: handlers come off first, then each control is released and its field nulled,
		/// which for the static fields affects every instance. The combo reference is only dropped
		/// here, not disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (this.disposed)
			{
				return;
			}

			if (disposing)
			{
				UnregisterEvent();

				if (gridPanel != null)
				{
					gridPanel.Dispose();
					gridPanel = null;
				}

				// Rows are cleared only when some exist, then the shared list is disposed and
				// nulled.
				if (s_WordList != null)
				{
					if (0 < s_WordList.RowCount)
					{
						s_WordList.Clear();
					}

					s_WordList.Dispose();
					s_WordList = null;
				}

				if (s_SearchResult != null)
				{
					s_SearchResult.Document.Blocks.Clear();
					s_SearchResult.Dispose();
					s_SearchResult = null;
				}

				if (s_IrregularVerb != null)
				{
					s_IrregularVerb.Document.Blocks.Clear();
					s_IrregularVerb.Dispose();
					s_IrregularVerb = null;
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

				if (SearchWordComboEditable != null)
				{
					SearchWordComboEditable = null;
				}
			}

			base.Dispose(disposing);

			this.disposed = true;
		}

		#region Init
		private void UnregisterEvent()
		{
			if (s_WordList != null)
			{
				s_WordList.NextButtonClicked -= new System.EventHandler(s_WordList_NextButtonClicked);
				s_WordList.PrevButtonClicked -= new System.EventHandler(s_WordList_PrevButtonClicked);
				s_WordList.SelectionChanged -= new System.Windows.Controls.SelectionChangedEventHandler(s_WordList_SelectionChanged);
				s_WordList.KeyDown -= new System.Windows.Input.KeyEventHandler(s_WordList_KeyDown);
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
				s_ThesaurusButton.Commanding -= new System.EventHandler(s_ThesaurusButton_Commanding);
			}
		}

		/// <summary>
		/// Returns false at the first missing child control. The combo lookup comes after the
		/// handlers are attached, so a false return there leaves them attached until Dispose
		/// removes them.
		/// </summary>
		protected override bool Init()
		{
			if (ViewWidget != null)
			{
				gridPanel = ViewWidget.Find("IDC_GridPanel", true) as Hnc.Controls.Panels.Grid;
				if (gridPanel == null)
				{
					return false;
				}

				s_WordList = ViewWidget.Find("IDC_WordList", true) as Hnc.Controls.Widgets.ListView;
				if (s_WordList == null)
				{
					return false;
				}

				s_SearchResult = ViewWidget.Find("IDC_SearchResult", true) as Hnc.Office.Controls.Widgets.DicCtrl;
				if (s_SearchResult == null)
				{
					return false;
				}

				s_IrregularVerb = ViewWidget.Find("IDC_IrregularVerb", true) as Hnc.Controls.Widgets.RichEdit;
				if (s_IrregularVerb == null)
				{
					return false;
				}

				s_ThesaurusButton = ViewWidget.Find("IDC_ThesaurusButton", true) as Hnc.Controls.Widgets.Button;
				if (s_ThesaurusButton == null)
				{
					return false;
				}

				thesaurusResult = ViewWidget.Find("IDC_ThesaurusResult", true) as Hnc.Office.Controls.Widgets.DicCtrl;
				if (thesaurusResult == null)
				{
					return false;
				}
			}
			
			// The verb panel's font is the family named by the string IDS_DicCtrlBaseFont,
			// resolved by the culture font manager. When that string is missing or names no family
			// the manager returns, Segoe UI is used.
			FontFamily t_FontFamily = null;
			string t_DicCtrlBaseFont = PelreRoApp.ControlEngine.StringManager.GetString("IDS_DicCtrlBaseFont");
			if (t_DicCtrlBaseFont != null)
			{
				t_FontFamily = (PelreRoApp.ControlEngine as Hnc.Office.Controls.OfficeControlEngine).CultureFontManager.GetFontFamily(t_DicCtrlBaseFont);
			}

			if (t_DicCtrlBaseFont == null || t_FontFamily == null)
			{
				t_FontFamily = (PelreRoApp.ControlEngine as Hnc.Office.Controls.OfficeControlEngine).CultureFontManager.GetFontFamily("Segoe UI");
			}
			s_IrregularVerb.FontFamily = t_FontFamily;
			s_IrregularVerb.FontSize = 13;
			s_IrregularVerb.VertAlign = Hnc.Controls.AttrType.VertAlign.Center;

			s_WordList.NextButtonClicked += new System.EventHandler(s_WordList_NextButtonClicked);
			s_WordList.PrevButtonClicked += new System.EventHandler(s_WordList_PrevButtonClicked);
			s_WordList.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(s_WordList_SelectionChanged);
			s_WordList.KeyDown += new System.Windows.Input.KeyEventHandler(s_WordList_KeyDown);

			s_SearchResult.DoubleClicked += new MouseButtonEventHandler(s_SearchResult_DoubleClicked);
			s_SearchResult.SelectionChanged += new RoutedEventHandler(s_SearchResult_SelectionChanged);

			thesaurusResult.DoubleClicked += new MouseButtonEventHandler(thesaurusResult_DoubleClicked);
			s_ThesaurusButton.Commanding += new System.EventHandler(s_ThesaurusButton_Commanding);

			SearchWordComboEditable = PelreRoApp.FrameManager.CurrentFrame.Find("IDC_SearchWord_Combo", true) as Hnc.Controls.Widgets.ITextEditable;
			if (SearchWordComboEditable == null)
			{
				return false;
			}
			
			if (s_WordList.Header != null && 0 < s_WordList.Header.Count)
			{
				s_WordList.Header.Clear();
			}

			// One column keyed WordList, 200 wide, with an empty caption; the header row is hidden
			// below.
			System.Collections.ObjectModel.ObservableCollection<Hnc.Controls.Native.ListViewHeaderData> headerData = new System.Collections.ObjectModel.ObservableCollection<Hnc.Controls.Native.ListViewHeaderData>();
			headerData.Add(new Hnc.Controls.Native.ListViewHeaderData("", "WordList", Hnc.Controls.Native.ListViewItemStyle.Left, 200, TextAlignment.Left));
			// A new table with the matching WordList column is built only while the list is empty.
			if (s_WordList.RowCount == 0)
			{
				s_WordList.dataTable = new System.Data.DataTable();
				s_WordList.dataTable.Columns.Add(new System.Data.DataColumn("WordList"));
			}

			s_WordList.Header = headerData;
			s_WordList.HeaderVisibility = false;
			// Caps the first grid column at the frame width minus 100, e.g. 700 for an 800-wide
			// frame.
			gridPanel.SetColumnMaxWidth(0, PelreRoApp.Instance.FrameWindow.Width - 100);

			s_WordList.Margin = new Thickness(11, 11, -2, 11);
			s_SearchResult.Margin = new Thickness(-3, 11, 11, 0);
			s_IrregularVerb.Margin = new Thickness(0, 0, 14, 3);
			s_ThesaurusButton.Margin = new Thickness(0, -1, 14, 1);
			thesaurusResult.Margin = new Thickness(-3, 0, 11, 11);

			s_WordList.Width = 252;
			s_ThesaurusButton.Height = 20;
			thesaurusResult.Height = 147;
				
			return true;
		}
		#endregion

		#region Event Handler
		private void s_ThesaurusButton_Commanding(object sender, System.EventArgs e)
		{
			if (IsCollapsedThesaurusDic == true)
			{
				s_ThesaurusButton.Caption = PelreRoApp.StringManager.GetString("IDS_ThesaurusClose");

				thesaurusResult.Visibility = Hnc.Controls.AttrType.Visibility.Show;
			}
			else if (IsCollapsedThesaurusDic == false)
			{
				s_ThesaurusButton.Caption = PelreRoApp.StringManager.GetString("IDS_ThesaurusOpen");

				thesaurusResult.Visibility = Hnc.Controls.AttrType.Visibility.Hide;
			}

			IsCollapsedThesaurusDic = !IsCollapsedThesaurusDic;
		}
		
		private void s_SearchResult_SelectionChanged(object sender, RoutedEventArgs e)
		{
			Hnc.Controls.Widgets.Button t_CopyButton = PelreRoApp.Instance.FrameWindow.Find("IDC_TextCopy_Button", true) as Hnc.Controls.Widgets.Button;
			if (t_CopyButton == null)
			{
				return;
			}
			
			if (!(sender as Hnc.Office.Controls.Widgets.DicCtrl).Selection.IsEmpty)
			{
				t_CopyButton.IsEnabled = true;
			}
			else
			{
				t_CopyButton.IsEnabled = false;
			}
		}
		
		/// <summary>
		/// Cache of the word page last fetched by GetPrevWordList or GetNextWordList; it starts as
		/// one null entry and is shared by all instances. UpdateWordList indexes into it using the
		/// position stored by the dictionary manager's word-list index.
		/// </summary>
		public static string[] s_WordListData = new string[1];

		/// <summary>
		/// Picks the dictionary for the current view type, and of its two dictionaries the one that
		/// filled the list, and extends the list. For any other type it returns before touching the
		/// combo text.
		/// </summary>
		private void UpdateWordView()
		{
			if (PelreRoViewManager.Instance.GetCurrentView().ViewType == ViewType.KoreanSearchView)
			{
				UpdateWordList(PelreRoManager.Instance.korDic);
			}
			else if (PelreRoViewManager.Instance.GetCurrentView().ViewType == ViewType.EnglishSearchView && PelreRoManager.Instance.CurrentDicTitle != PelreRoManager.Instance.korEngDic)
			{
				UpdateWordList(PelreRoManager.Instance.engKorDic);
			}
			else if (PelreRoViewManager.Instance.GetCurrentView().ViewType == ViewType.EnglishSearchView)
			{
				UpdateWordList(PelreRoManager.Instance.korEngDic);
			}
			else if (PelreRoViewManager.Instance.GetCurrentView().ViewType == ViewType.JapaneseSearchView && PelreRoManager.Instance.CurrentDicTitle != PelreRoManager.Instance.korJapanDic)
			{
				UpdateWordList(PelreRoManager.Instance.japanKorDic);
			}
			else if (PelreRoViewManager.Instance.GetCurrentView().ViewType == ViewType.JapaneseSearchView)
			{
				UpdateWordList(PelreRoManager.Instance.korJapanDic);
			}
			else if (PelreRoViewManager.Instance.GetCurrentView().ViewType == ViewType.ChineseSearchView && PelreRoManager.Instance.CurrentDicTitle != PelreRoManager.Instance.chinaEngDic)
			{
				UpdateWordList(PelreRoManager.Instance.engChinaDic);
			}
			else if (PelreRoViewManager.Instance.GetCurrentView().ViewType == ViewType.ChineseSearchView)
			{
				UpdateWordList(PelreRoManager.Instance.chinaEngDic);
			}
			else if (PelreRoViewManager.Instance.GetCurrentView().ViewType == ViewType.MedicalSearchView)
			{
				UpdateWordList(PelreRoManager.Instance.medicalDic);
			}
			else if (PelreRoViewManager.Instance.GetCurrentView().ViewType == ViewType.CharacterSearchView)
			{
				UpdateWordList(PelreRoManager.Instance.characterDic);
			}
			else
			{
				return;
			}

			// Reached only after a branch ran; the combo gets the row now selected, which is the
			// newly added end row when the list grew.
			SearchWordComboEditable.Text = s_WordList.GetItem(s_WordList.SelectedIndex, 0) as string;
		}

		/// <summary>
		/// Acts only when the selection is on the first or last row; for a middle row it just opens
		/// and closes the dictionary.
		/// </summary>
		private void UpdateWordList(string dicTitle)
		{
			PelreRoManager.Instance.DicManager.OpenDIC(PelreRoManager.Instance.DicManager.GetDicPath(dicTitle));

			int index = -1;

			// Top row: the page is refetched backward from the top word when the cache's first
			// word is set and differs from the top row, or when the stored index is already 0. The
			// index then starts at the page's maximum count minus one.
			if (s_WordList.SelectedIndex == 0)
			{
				index = PelreRoManager.Instance.DicManager.GetWordListIndex();

				string t_FirstWord = s_WordListData[0] as string;
				string t_CheckWord = s_WordList.GetItem(0, 0) as string;
				if ((!string.IsNullOrEmpty(t_FirstWord) && t_FirstWord != t_CheckWord) ||
					(PelreRoManager.Instance.DicManager.GetWordListIndex() == 0))
				{
					s_WordListData = PelreRoManager.Instance.DicManager.GetPrevWordList(t_CheckWord);
					index = PelreRoManager.Instance.DicManager.GetMaxWordListCount() - 1;
				}

				// Steps back one entry: with a refetched page of 10, the index goes 9 to 8, so
				// entry 8 is inserted at row 0 and 8 stored. An empty entry means no earlier word,
				// so the index is restored and nothing is inserted.
				--index;

				if (!string.IsNullOrEmpty(s_WordListData[index]))
				{
					object[] data = { s_WordListData[index] };

					s_WordList.InsertRow(data, 0);

					PelreRoManager.Instance.DicManager.SetWordListIndex(index);
				}
				else
				{
					++index;
				}

				s_WordList.SelectedIndex = 0;
			}
			else if (s_WordList.SelectedIndex == (s_WordList.RowCount - 1))
			{
				// Bottom row: the working index is one below the stored index, floored at 0, and
				// the cached entry there is compared with the last row.
				index = PelreRoManager.Instance.DicManager.GetWordListIndex();

				if (index <= 0)
				{
					index = 0;
				}
				else
				{
					--index;
				}

				string t_FirstWord = s_WordListData[index] as string;
				string t_CheckWord = s_WordList.GetItem(s_WordList.RowCount - 1, 0) as string;
				// A mismatch, or a stored index equal to the maximum count, refetches the page
				// forward from the last word and restarts at 0.
				if ((t_FirstWord != t_CheckWord) ||
					(PelreRoManager.Instance.DicManager.GetWordListIndex() == PelreRoManager.Instance.DicManager.GetMaxWordListCount()))
				{
					s_WordListData = PelreRoManager.Instance.DicManager.GetNextWordList(t_CheckWord);

					index = 0;
				}

				// Steps forward: stored index 5 gives working index 4, and if entry 4 matches the
				// last row, entry 5 is appended and 5 stored. After a refetch, entry 1 is appended
				// and 1 stored; an empty entry appends nothing.
				++index;

				if (!string.IsNullOrEmpty(s_WordListData[index]))
				{
					object[] data = { s_WordListData[index] };

					s_WordList.InsertRow(data, s_WordList.RowCount);

					PelreRoManager.Instance.DicManager.SetWordListIndex(index);
				}
				else
				{
					--index;
				}

				s_WordList.SelectedIndex = s_WordList.RowCount - 1;
			}

			// The dictionary opened at the top of the method is closed here on both branches and
			// when neither applies.
			PelreRoManager.Instance.DicManager.CloseDIC();
		}

		private void s_WordList_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
		{
			// Any key press runs UpdateWordView, which adds a row only when the selection sits on
			// the first or last row.
			UpdateWordView();
		}
		
		private void s_WordList_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
		{
			// The returned search text replaces the combo text; ViewType.None is passed for both
			// view arguments.
			int t_SelectedIndex = s_WordList.SelectedIndex;
			string t_SelectedWord = s_WordList.GetItem(t_SelectedIndex, 0) as string;

			SearchWordComboEditable.Text = PelreRoManager.Instance.SearchSelectedKeyword(t_SelectedWord, t_SelectedIndex, ViewType.None, ViewType.None);
		}

		private void s_WordList_PrevButtonClicked(object sender, System.EventArgs e)
		{
			// At or above the top row, the list is extended upward instead of moving the
			// selection.
			if (s_WordList.SelectedIndex <= 0)
			{
				UpdateWordView();
			}
			else
			{
				s_WordList.SelectedIndex -= 1;
			}
		}

		private void s_WordList_NextButtonClicked(object sender, System.EventArgs e)
		{
			// On or past the last row, the list is extended downward; otherwise the selection
			// moves down one row.
			if (s_WordList.RowCount - 1 <= s_WordList.SelectedIndex)
			{
				UpdateWordView();
			}
			else
			{
				s_WordList.SelectedIndex += 1;
			}
		}

		private void thesaurusResult_DoubleClicked(object sender, MouseButtonEventArgs e)
		{
			// Both result panes search, through the shared manager, the word the control reports
			// under the double-click.
			PelreRoManager.Instance.SearchDoubleClickedKeyword(thesaurusResult.WordBreak);
		}

		private void s_SearchResult_DoubleClicked(object sender, MouseButtonEventArgs e)
		{
 			PelreRoManager.Instance.SearchDoubleClickedKeyword(s_SearchResult.WordBreak);
		}
		#endregion

	}
}
