/*
 * Wraps the animation timeline list in a workspace panel and forwards selection, focus and
 * playback-progress calls to it. Each public method reaches the list through TimelineList. It does
 * nothing, or returns an empty list or false, when no list control is found. Loading the panel
 * focuses the list. A visibility change notifies the current frame, and when the panel is being
 * hidden it first moves focus back to the frame's main view.
 */
using System.Collections.Generic;
using AttrType = Hnc.Controls.AttrType;
using System.Windows.Controls;
using Hnc.Controls;
using Hnc.Controls.Views;
using Hsl.Controls.Widget;
namespace Hsl.Dlg
{
	public class AnimationWS : WorkspaceItem
	{
		private HslAnimationTimelineList timelineList;
		private bool disposed;
		/// <summary>
		/// While the field is null, each read repeats the Find lookup for the control named
		/// TimeLine_ME, so two reads in one method can return different results, including null.
		/// </summary>
		private HslAnimationTimelineList TimelineList
		{
			get
			{
				if (timelineList == null)
				{
					return Find("TimeLine_ME", true) as HslAnimationTimelineList;
				}
				return timelineList;
			}
		}
		public AnimationWS()
			: base(HslApp.ControlEngine)
		{
			base.Loaded += AnimationWS_Loaded;
			base.VisibilityChanged += AnimationWS_VisibilityChanged;
		}
		/// <summary>
		/// The disposed flag makes a second call do nothing; the event handlers are detached only
		/// on the managed path, before the base class disposes.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposed)
			{
				return;
			}
			if (disposing)
			{
				base.Loaded -= AnimationWS_Loaded;
				base.VisibilityChanged -= AnimationWS_VisibilityChanged;
				if (timelineList != null)
				{
					timelineList = null;
				}
			}
			base.Dispose(disposing);
			disposed = true;
		}
		private void AnimationWS_Loaded(object sender, System.EventArgs e)
		{
			if (TimelineList != null)
			{
				TimelineList.Focus();
			}
		}
		/// <summary>
		/// Nothing happens without a current frame; the frame is told about every visibility
		/// change, not only about hiding.
		/// </summary>
		private void AnimationWS_VisibilityChanged(object sender, System.EventArgs e)
		{
			Hsl.HslFrame current = HslApp.Instance.Current;
			if (current != null)
			{
				if (base.VisibilityStatus != AttrType.Visibility.Visible)
				{
					current.SetFocusMainView();
				}
				current.OnAnimationWorkspaceVisibleChanged();
			}
		}
		/// <summary>
		/// Builds one pair per selected timeline row, taking the key from the first bar's Index and
		/// the value from its TimenodeID, both cast to int.
		/// </summary>
		public List<KeyValuePair<int, int>> GetSelectIndex()
		{
			List<KeyValuePair<int, int>> list = new List<KeyValuePair<int, int>>();
			if (TimelineList != null)
			{
				HslAnimationTimelineListImpl hslAnimationTimelineListImpl = TimelineList.GetNativeImpl() as HslAnimationTimelineListImpl;
				foreach (HslAnimationTimelineListItem selectedItem in hslAnimationTimelineListImpl.SelectedItems)
				{
					KeyValuePair<int, int> item = new KeyValuePair<int, int>((int)selectedItem.TimeLineBarDatas[0].Index, (int)selectedItem.TimeLineBarDatas[0].TimenodeID.Value);
					list.Add(item);
				}
			}
			return list;
		}
		public void SetSelectIndex(List<KeyValuePair<int, int>> selectItems)
		{
			if (TimelineList != null)
			{
				TimelineList.SetSelectedIndex(selectItems);
			}
		}
		/// <summary>
		/// Indexes outside 0..GetCount()-1 are skipped; valid ones are appended to AfterDragIndexs
		/// with no duplicate check.
		/// </summary>
		public void AddSelectItem(List<int> indexs)
		{
			if (TimelineList == null)
			{
				return;
			}
			foreach (int index in indexs)
			{
				if (index >= 0 && index < TimelineList.GetCount())
				{
					TimelineList.AfterDragIndexs.Add(index);
				}
			}
		}
		/// <summary>
		/// Uses the same bounds check as AddSelectItem, but selects the row at once through the
		/// event-locked setter.
		/// </summary>
		public void AddDirectSelectItem(int index)
		{
			if (TimelineList != null && index >= 0 && index < TimelineList.GetCount())
			{
				TimelineList.SetSelectedIndexByEventLock(index);
			}
		}
		public void OnAnimationProgress(int nPlayedMsec)
		{
			if (TimelineList != null)
			{
				TimelineList.OnAnimationProgress(nPlayedMsec);
			}
		}
		public void OnStartAnimationProgress(int index)
		{
			if (TimelineList != null)
			{
				TimelineList.OnStartAnimationProgress(index);
			}
		}
		/// <summary>
		/// Returns false when no list control is found; otherwise returns the list's own result.
		/// </summary>
		public bool OnEndAnimationProgress()
		{
			if (TimelineList == null)
			{
				return false;
			}
			return TimelineList.OnEndAnimationProgress();
		}
		public void SetFocusTimelineList()
		{
			if (TimelineList != null)
			{
				TimelineList.Focus();
			}
		}
	}
}
