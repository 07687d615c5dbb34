/*
 * Feeds an owner-drawn diagram style list from the current frame's UI helper, which gives its item
 * count and selected index. All items sit in one group and use 64 by 48 DPI-scaled thumbnails
 * drawn at ContextIdle priority.
 */
using System.Text;
using Hsl.Updater;
using Hnc.Controls.Widgets;
using HslAppModule;
using System.Windows.Threading;

namespace Hsl.Updater.Diagram
{
    class DiagramStyleListUpdater : HslListOwnerDrawUpdater
	{
		public DiagramStyleListUpdater()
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
		/// Every id, including null, maps to group 0.
		/// </summary>
		protected override int OnGetGroupIndex(string id)
		{
			return 0;
		}

		protected override int OnGetItemCount(string id)
		{
			HslFrame frame = HslApp.Instance.Current;
			if (frame == null)
				return 0;

			HslUIHelper uiHelper = frame.GetUIHelper();
			if (uiHelper == null)
				return 0;

			return uiHelper.GetDiagramStyleCount();
		}

		/// <summary>
		/// Returns -1 when there is no frame or helper.
		/// </summary>
		protected override int OnGetSelectedIndex(string id)
		{
			HslFrame frame = HslApp.Instance.Current;
			if (frame == null)
				return -1;

			HslUIHelper uiHelper = frame.GetUIHelper();
			if (uiHelper == null)
				return -1;

			return uiHelper.GetDiagramStyleIndex();
		}

		/// <summary>
		/// Caption keys are one-based: item 0 reads IDS_DiagramStyle01, and item 9 would read
		/// IDS_DiagramStyle010.
		/// </summary>
		protected override string OnGetDrawItemCaption(int groupIndex, int itemIndex)
		{
			return HslApp.StringManager.GetString(string.Format("IDS_DiagramStyle0{0}", itemIndex + 1), false);
		}
	}
}
