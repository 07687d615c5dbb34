/*
 * Feeds an owner-drawn list of diagram color choices. The list id selects one of six groups, and
 * the current frame's UI helper supplies each group's item count and selected index. Captions come
 * from the string table, and group 5 uses different keys from groups 0 to 4. Thumbnails are 64 by
 * 48 with DPI scaling, and the work runs at ContextIdle dispatcher priority.
 */
using System.Text;
using Hsl.Updater;
using Hnc.Controls.Widgets;
using HslAppModule;
using System.Windows.Threading;

namespace Hsl.Updater.Diagram
{
	class DiagramColorsListUpdater : HslListOwnerDrawUpdater
    {
		public DiagramColorsListUpdater()
		{
			ImageWidth = 64;
			ImageHeight = 48;
			ApplyDPI = true;
		}

		protected override DispatcherPriority GetDispatcherPriority()
		{
			return DispatcherPriority.ContextIdle;
		}

		/// <summary>
		/// Maps IDC_DiagramColorsList0 through 5 to groups 0 through 5. A null or unknown id gives
		/// -1, which both the count and the selection methods treat as no group.
		/// </summary>
		protected override int OnGetGroupIndex(string id)
		{
			if( id == null )
				return -1;

			switch (id)
			{
				case "IDC_DiagramColorsList0":
					return 0;

				case "IDC_DiagramColorsList1":
					return 1;

				case "IDC_DiagramColorsList2":
					return 2;

				case "IDC_DiagramColorsList3":
					return 3;

				case "IDC_DiagramColorsList4":
					return 4;

				case "IDC_DiagramColorsList5":
					return 5;

				default:
					return -1;
			}
		}

		protected override int OnGetItemCount(string id)
		{
			HslFrame frame = HslApp.Instance.Current;
			if (frame == null)
				return 0;

			HslUIHelper uiHelper = frame.GetUIHelper();
			if (uiHelper == null)
				return 0;

			// An unknown id yields zero items instead of asking the helper about group -1.
			int groupIndex = OnGetGroupIndex(id);
			if (groupIndex == -1)
				return 0;

			return uiHelper.GetDiagramColorsCount(groupIndex);
		}

		protected override int OnGetSelectedIndex(string id)
		{
			HslFrame frame = HslApp.Instance.Current;
			if (frame == null)
				return -1;

			HslUIHelper uiHelper = frame.GetUIHelper();
			if (uiHelper == null)
				return -1;

			
			int groupIndex = OnGetGroupIndex(id);
			if (groupIndex == -1)
				return -1;

			return uiHelper.GetDiagramColorsIndex(groupIndex);
		}
			
		protected override string OnGetDrawItemCaption(int groupIndex, int itemIndex)
		{
			// Item 0 has its own caption in each branch. Any other item builds its key from the
			// item number, so group 5, item 3 reads IDS_DiagramColors2Accents3.
			if (groupIndex == 5)
			{
				if (itemIndex == 0)
				{
					return HslApp.StringManager.GetString("IDS_DiagramColorsAllAccents", false);
				}
				else
				{
					return HslApp.StringManager.GetString(string.Format("IDS_DiagramColors2Accents{0}", itemIndex), false);
				}
			}
			else
			{
				if (itemIndex == 0)
				{
					return HslApp.StringManager.GetString("IDS_DiagramColorsDark", false);
				}
				else
				{
					return HslApp.StringManager.GetString(string.Format("IDS_DiagramColorsAccent{0}", itemIndex), false);
				}
			}
		}
	}
}
