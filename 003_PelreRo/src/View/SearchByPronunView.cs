/*
 * Runs a dictionary view with two sides. On the left is a list of search hits with their language.
 * On the right are the chosen entry and a thesaurus pane that can be collapsed. The constructor
 * looks up the child controls once through Init, then wires their events and lays them out. A list
 * selection runs SearchSelectedKeyword, which hands the word to PelreRoManager, or shows a
 * no-results message when nothing is selected. Double-clicks in either result pane search the word
 * under the pointer, and the result pane's selection turns the frame's copy button on or off. The
 * list, the result pane and the thesaurus button sit in static fields, so the static search method
 * and every instance share them, and Dispose clears them for all.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;

using Hnc.Controls.Widgets;

namespace PelreRo.View
{
	public class SearchByPronunView : DicView
	{		
		#region Global Variable
		private Hnc.Controls.Widgets.GridSplitter gridSplitter;
		public Hnc.Controls.Widgets.GridSplitter GridSplitter
		{
			get { return gridSplitter; }
		}

		/// <summary>
		/// Static so SearchSelectedKeyword can reach the list without an instance; every instance's
		/// WordList getter returns the same control, last set by whichever instance ran Init.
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
		/// Set to false only when the constructor runs Init. While it is null, the thesaurus toggle
		/// changes nothing, because neither branch matches and negating null leaves null.
		/// </summary>
		private bool? IsCollapsedThesaurusDic
		{ get; set; }

		/// <summary>
		/// Makes Dispose run once; a second call returns before touching the shared fields.
		/// </summary>
		private bool disposed;
		#endregion

		public SearchByPronunView(Hnc.Controls.Views.View v, ViewType viewType)
			: base(v, viewType)
		{
			// Init runs only when the base has not marked the view initialized, and its result
			// becomes IsInit, so a failed control lookup leaves the view uninitialized.
			if (!IsInit)
			{
				IsInit = Init();

				IsCollapsedThesaurusDic = false;
			}
		}

		~SearchByPronunView()
		{ }

		protected override void Dispose(bool disposing)
		{
			if (this.disposed)
			{
				return;
			}

			if (disposing)
			{
				// Handlers come off first, while the fields still hold the controls;
				// UnregisterEvent skips any field that is already null.
				UnregisterEvent();

				if (gridSplitter != null)
				{
					gridSplitter.Dispose();
					gridSplitter = null;
				}

				if (s_WordList != null)
				{
					// Rows are cleared only when some exist, and then the list is disposed.
					if (0 < s_WordList.RowCount)
					{
						s_WordList.Clear();
					}

					s_WordList.Dispose();
					// Nulling a static field clears it for every instance and for
					// SearchSelectedKeyword.
					s_WordList = null;
				}

				if (s_SearchResult != null)
				{
					// The flow document's blocks are emptied before the control is disposed.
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

			base.Dispose(disposing);

			this.disposed = true;
		}

		#region Init
		private void UnregisterEvent()
		{
			if (s_SearchResult != null)
			{
				s_SearchResult.DoubleClicked -= new MouseButtonEventHandler(s_SearchResult_DoubleClicked);
				s_SearchResult.SelectionChanged -= new RoutedEventHandler(s_SearchResult_SelectionChanged);
			}

			if (thesaurusResult != null)
			{
				thesaurusResult.DoubleClicked -= new MouseButtonEventHandler(thesaurusResult_DoubleClicked);
			}

			if (s_WordList != null)
			{
				s_WordList.SelectionChanged -= new SelectionChangedEventHandler(s_WordList_SelectionChanged);
			}

			if (s_ThesaurusButton != null)
			{
				s_ThesaurusButton.Commanding -= new EventHandler(s_ThesaurusButton_Commanding);
			}
		}

		/// <summary>
		/// Looks up each child by ID in a fixed order and returns false at the first one missing,
		/// which leaves later fields unset and no handlers attached. Once every control is found,
		/// it wires the five handlers, rebuilds the two-column header and applies fixed margins and
		/// sizes.
		/// </summary>
		protected override bool Init()
		{
			if (ViewWidget != null)
			{
				gridSplitter = ViewWidget.Find("IDC_GridSplitter", true) as Hnc.Controls.Widgets.GridSplitter;
				if (gridSplitter == null)
				{
					return false;
				}
				gridSplitter.IsEnabled = false;

				s_WordList = ViewWidget.Find("IDC_SearchByPronunWordList", true) as Hnc.Controls.Widgets.ListView;
				if (s_WordList == null)
				{
					return false;
				}

				s_SearchResult = ViewWidget.Find("IDC_SearchResult", true) as Hnc.Office.Controls.Widgets.DicCtrl;
				if (s_SearchResult == null)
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

			s_SearchResult.DoubleClicked += new MouseButtonEventHandler(s_SearchResult_DoubleClicked);
			s_SearchResult.SelectionChanged += new RoutedEventHandler(s_SearchResult_SelectionChanged);
			thesaurusResult.DoubleClicked += new MouseButtonEventHandler(thesaurusResult_DoubleClicked);
			s_WordList.SelectionChanged += new SelectionChangedEventHandler(s_WordList_SelectionChanged);
			s_ThesaurusButton.Commanding += new EventHandler(s_ThesaurusButton_Commanding);
			
			// Existing header columns are removed so the new collection replaces them instead of
			// adding to them.
			if (s_WordList.Header != null && 0 < s_WordList.Header.Count)
			{
				s_WordList.Header.Clear();
			}
			// Each header key, SearchResult or Language, matches a DataTable column name created
			// below; the columns are 150 and 80 wide.
			System.Collections.ObjectModel.ObservableCollection<Hnc.Controls.Native.ListViewHeaderData> headerData = new System.Collections.ObjectModel.ObservableCollection<Hnc.Controls.Native.ListViewHeaderData>();
			headerData.Add(new Hnc.Controls.Native.ListViewHeaderData(PelreRoApp.StringManager.GetString("IDS_SearchResult"), "SearchResult", Hnc.Controls.Native.ListViewItemStyle.Left, 150, TextAlignment.Left));
			headerData.Add(new Hnc.Controls.Native.ListViewHeaderData(PelreRoApp.StringManager.GetString("IDS_Language"), "Language", Hnc.Controls.Native.ListViewItemStyle.Left, 80, TextAlignment.Left));
			// A fresh table is built only while the list is empty, so rows already loaded keep
			// their table.
			if (s_WordList.RowCount == 0)
			{
				s_WordList.dataTable = new System.Data.DataTable();
				s_WordList.dataTable.Columns.Add(new System.Data.DataColumn("SearchResult"));
				s_WordList.dataTable.Columns.Add(new System.Data.DataColumn("Language"));
			}
			s_WordList.Header = headerData;

			s_WordList.Margin = new Thickness(11, 11, -2, 11);
			s_SearchResult.Margin = new Thickness(-3, 11, 11, 0);
			s_ThesaurusButton.Margin = new Thickness(0, -1, 14, 1);
			thesaurusResult.Margin = new Thickness(-3, 0, 11, 11);
			
			s_WordList.Width = 252;
			s_ThesaurusButton.Height = 20;
			thesaurusResult.Height = 147;
				
			return true;
		}
		#endregion
		
		#region Event Handler
		/// <summary>
		/// Starting from false, the first click hides the thesaurus and shows the Open caption; the
		/// next click shows it with the Close caption, and so on. The flag flips after whichever
		/// branch matched.
		/// </summary>
		private void s_ThesaurusButton_Commanding(object sender, EventArgs e)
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

		private void thesaurusResult_DoubleClicked(object sender, MouseButtonEventArgs e)
		{
			// Searches, through the shared manager, the word the pane reports under the
			// double-click.
			PelreRoManager.Instance.SearchDoubleClickedKeyword(thesaurusResult.WordBreak);
		}

		private void s_SearchResult_SelectionChanged(object sender, RoutedEventArgs e)
		{
			// The copy button belongs to the frame window, not this view, so it is looked up on
			// each event; without it the handler does nothing.
			Hnc.Controls.Widgets.Button t_CopyButton = PelreRoApp.Instance.FrameWindow.Find("IDC_TextCopy_Button", true) as Hnc.Controls.Widgets.Button;
			if (t_CopyButton == null)
			{
				return;
			}

			// The sender is the result pane raising the event; a non-empty selection enables
			// copying and an empty one disables it.
			if (!(sender as Hnc.Office.Controls.Widgets.DicCtrl).Selection.IsEmpty)
			{
				t_CopyButton.IsEnabled = true;
			}
			else
			{
				t_CopyButton.IsEnabled = false;
			}
		}
		
		private void s_SearchResult_DoubleClicked(object sender, MouseButtonEventArgs e)
		{
 			PelreRoManager.Instance.SearchDoubleClickedKeyword(s_SearchResult.WordBreak);
		}

		private void s_WordList_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			SearchSelectedKeyword();
		}
		#endregion

		/// <summary>
		/// Static so callers without a view instance can re-run the search for the current list
		/// selection; it reads the shared static list and result pane.
		/// </summary>
		public static void SearchSelectedKeyword()
		{
			int t_SelectedIndex = s_WordList.SelectedIndex;

			if (0 <= t_SelectedIndex)
			{
				// Column 0 holds the word; the Language column is not passed on.
				string t_SelectedWord = s_WordList.GetItem(t_SelectedIndex, 0) as string;

				// The pronunciation view type is passed for both view arguments.
				PelreRoManager.Instance.SearchSelectedKeyword(t_SelectedWord, t_SelectedIndex, PelreRo.View.ViewType.SearchByPronunView, PelreRo.View.ViewType.SearchByPronunView);
			}
			else
			{
				// With no selection (index -1), earlier results are cleared. The result pane then
				// gets a new document holding only a centered 13-point no-results line preceded by
				// a newline, and the view manager's stored keyword index is reset to -1.
				PelreRoManager.Instance.SearchResultClear();

				Paragraph t_Para = new Paragraph();
				Run t_NoSearchResults = new Run();
				t_NoSearchResults.FontSize = 13;
				t_NoSearchResults.Text = "\n" + PelreRoApp.StringManager.GetString("IDS_NO_SEARCH_RESULTS");
				t_Para.Inlines.Add(t_NoSearchResults);
				t_Para.TextAlignment = TextAlignment.Center;
				FlowDocument t_Document = new FlowDocument();
				t_Document.Blocks.Add(t_Para);
				s_SearchResult.Document = t_Document;

				PelreRoViewManager.Instance.SearchByPronunViewKeywordIndex = -1;
			}
		}
	}
}
