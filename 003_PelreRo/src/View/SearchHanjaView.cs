using System.Windows;
using System.Windows.Input;

namespace PelreRo.View
{
	/// <summary>
	/// Hanja search screen: the entry of the searched character; a double-click looks up the word
	/// under the cursor.
	/// </summary>
	public class SearchHanjaView : DicView
	{
		#region Global Variable
		private Hnc.Office.Controls.Widgets.DicCtrl searchResult;
		public Hnc.Office.Controls.Widgets.DicCtrl SearchResult
		{
			get { return searchResult; }
		}

		private bool disposed;
		#endregion

		public SearchHanjaView(Hnc.Controls.Views.View v, ViewType viewType)
			: base(v, viewType)
		{
			if (!IsInit)
			{
				IsInit = Init();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (this.disposed)
			{
				return;
			}

			if (disposing && searchResult != null)
			{
				searchResult.DoubleClicked -= new MouseButtonEventHandler(searchResult_DoubleClicked);
				searchResult.Document.Blocks.Clear();
				searchResult.Dispose();
				searchResult = null;
			}

			base.Dispose(disposing);

			this.disposed = true;
		}

		protected override bool Init()
		{
			if (ViewWidget != null)
			{
				searchResult = ViewWidget.Find("IDC_SearchResult", true) as Hnc.Office.Controls.Widgets.DicCtrl;
			}

			if (searchResult == null)
			{
				return false;
			}

			searchResult.DoubleClicked += new MouseButtonEventHandler(searchResult_DoubleClicked);
			searchResult.Margin = new Thickness(11, 11, 11, 11);

			return true;
		}

		private void searchResult_DoubleClicked(object sender, MouseButtonEventArgs e)
		{
			PelreRoManager.Instance.SearchDoubleClickedKeyword(searchResult.WordBreak);
		}
	}
}
