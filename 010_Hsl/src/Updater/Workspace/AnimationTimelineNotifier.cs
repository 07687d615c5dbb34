/*
 * Receives callbacks from the animation timeline list, forwards them to an HslWSAnimationBase, and
 * then refreshes the UI: framework status, the list's time and selection flags, the order and
 * delete buttons, context menus and scroll position. Several handlers act only when the animation
 * base returns true. Several also stop early when there is no current frame. The list and the
 * animation base come from the constructor. The three buttons are looked up by name in the list's
 * parent and kept once found. contextIndex carries the item a context menu was opened for over to
 * the Closed handler, which unchecks that item's context button.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using HCode = Hnc.Controls.Commands.Code;
using Hsl.Controls.Widget;
using static Hsl.Define.HslDef;
using HslAppModule;

namespace Hsl.Updater.Workspace
{
    class AnimationTimelineNotifier : Hsl.Controls.Widget.ITimeLineNotify
	{
		/// <summary>
		/// Allows the constructor's animation base to be swapped later; every handler reads the
		/// field at call time, so the change affects all later callbacks.
		/// </summary>
		internal HslWSAnimationBase AnimationBase
		{
			get { return myWSAnimationBase; }
			set { myWSAnimationBase = value; }
		}

        /// <summary>
        /// The timeline list that the handlers read and update; its Parent is where the order and
        /// delete buttons are searched for.
        /// </summary>
        private HslAnimationTimelineList myList;
		private Button myOrderUpButton;
		private Button myOrderDownButton;
		private Button myDeleteButton;
		private HslWSAnimationBase myWSAnimationBase;
        /// <summary>
        /// Index of the item a context menu was opened for; OpenContextMenu sets it,
        /// contextMenu_Closed reads it, and it is -1 when nothing was selected.
        /// </summary>
        private int contextIndex;

        public AnimationTimelineNotifier(HslWSAnimationBase myBase, HslAnimationTimelineList list)
        {
            this.myWSAnimationBase = myBase;
            this.myList = list;            
        }       

        /// <summary>
        /// Forwards an expand or collapse to the animation base. A status update is requested from
        /// the framework only when the base returns true and a current frame exists.
        /// </summary>
        public void Notify_OnExpand(uint index, bool isExpand)
        {

            if (myWSAnimationBase.Notify_OnExpand(index, isExpand) == true)
            {
                HslFrame currFrame = HslApp.Instance.Current;
                if (currFrame == null)
                {
                    return;
                }
                HslApp.Framework.Update((int)HCode.Update_Status, false);
            }
        }

        /// <summary>
        /// Forwards new start, end and text delay times. When the base accepts them, the list is
        /// flagged as time-changed. If a frame is current, Framework.Update is then called with -1.
        /// </summary>
        public void Notify_ChangeStartEndTime(uint index, uint startTime, uint endTime, uint textDelay)
        {
            if (myWSAnimationBase.Notify_ChangeStartEndTime(index, startTime, endTime, textDelay) == true)
            {
                if (this.myList == null) return;
                this.myList.IsChagedTime = true;
                HslFrame currFrame = HslApp.Instance.Current;
                if (currFrame == null)
                {
                    return;
                }
                HslApp.Framework.Update(-1, false);
            }
        }

		/// <summary>
		/// Builds the selection from the list's native selected items, taking the Index of each
		/// item's first timeline bar data. It passes that selection to the animation base, then
		/// refreshes the button states. For example, two selected items whose first bars have
		/// indices 2 and 5 give [2, 5].
		/// </summary>
		public void Notify_SelectItem()
		{
			if (this.myList == null) return;

			myList.IsItemSelected = true;
			List<int> selects = new List<int>();
			var ctrlImpl = this.myList.GetNativeImpl() as Hsl.Controls.Widget.HslAnimationTimelineListImpl;
            foreach (HslAnimationTimelineListItem item in ctrlImpl.SelectedItems)
            {
                selects.Add((int)item.TimeLineBarDatas[0].Index);
            }

			myWSAnimationBase.Notify_SelectItem(selects);
			this.UpdateButtonControls();
		}

		/// <summary>
		/// Unlike Notify_SelectItem, this takes the indices ready-made and hands them to
		/// SetSelectItems before refreshing the buttons.
		/// </summary>
		public void Notify_SelectItems(System.Collections.Generic.List<int> selects)
		{
			myWSAnimationBase.SetSelectItems(selects);

			this.UpdateButtonControls();
		}

        /// <summary>
        /// Once the menu closes, unchecks the context button of the item it was opened for, using
        /// the contextIndex saved when it opened.
        /// </summary>
        private void contextMenu_Closed(object sender, RoutedEventArgs e)
        {
            HslAnimationTimelineListItem item = this.myList.GetItem(contextIndex);

            if (item != null && item.timelineContext != null)
            {
                item.timelineContext.IsChecked = false;
            }
        }

        /// <summary>
        /// Loads the hide-timeline menu when timeline bars are shown and the show-timeline menu
        /// otherwise. It places the menu beside the last selected item's context button, binds it
        /// to the list, and toggles it. A failed load does nothing.
        /// </summary>
        public void Notify_PopUp_Context()
        {
            Hnc.Controls.Views.ContextMenu contextMenu = null;
            if (myList.IsShowTimelinebar == true)
            {
                contextMenu = HslApp.ContextMenuManager.Load("IDC_Workspace_HideTimelineMenu", true) as Hnc.Controls.Views.ContextMenu;
            }
            else
            {
                contextMenu = HslApp.ContextMenuManager.Load("IDC_Workspace_ShowTimelineMenu", true) as Hnc.Controls.Views.ContextMenu;
            }
            if (contextMenu == null)
            {
                return;
            }

            // Removing before adding keeps exactly one subscription of this handler even when the
            // same menu object is popped up repeatedly.
            contextMenu.Closed -= new RoutedEventHandler(this.contextMenu_Closed);
            contextMenu.Closed += new RoutedEventHandler(this.contextMenu_Closed);

            int index = this.myList.GetLastSelectedIndex();

            if (index != -1)
            {
                HslAnimationTimelineListItem item = this.myList.GetItem(index);

                if (item != null)
                {
                    HslTimeLineContextButtonImpl poupBtn = item.GetTimelineContextButton();
                    if (poupBtn != null)
                    {
                        // The button's screen position and size form the placement rectangle. For
                        // a 20 by 16 button, the menu gets a horizontal offset of 25 and a
                        // vertical offset of 16 with Left placement.
                        Point pt = new Point(0, 0);
                        pt = poupBtn.PointToScreen(pt);
                        ((System.Windows.Controls.ContextMenu)contextMenu.GetImpl()).PlacementRectangle = new Rect(pt, new Size(poupBtn.ActualWidth, poupBtn.ActualHeight));
                        ((System.Windows.Controls.ContextMenu)contextMenu.GetImpl()).Placement = System.Windows.Controls.Primitives.PlacementMode.Left;
                        ((System.Windows.Controls.ContextMenu)contextMenu.GetImpl()).HorizontalOffset = poupBtn.ActualWidth + 5;
                        ((System.Windows.Controls.ContextMenu)contextMenu.GetImpl()).VerticalOffset = poupBtn.ActualHeight;
                    }
                }
            }

            // OpenContextMenu must run before the toggle so contextIndex and the item's
            // ContextMenu are set by the time the menu opens.
            this.OpenContextMenu(contextMenu, myList, myList);

            // Toggling rather than setting true means a menu that is already open is closed by the
            // same call.
            contextMenu.IsOpen = !contextMenu.IsOpen;
        }

        /// <summary>
        /// Stores the last selected index in contextIndex, makes the list the menu's parent, gives
        /// that item the menu's WPF implementation as its ContextMenu, and sets the command target.
        /// It returns false only when the menu is null.
        /// </summary>
        public bool OpenContextMenu(Hnc.Controls.Views.ContextMenu contextMenu, HslAnimationTimelineList list, Widget commandTarget)
        {
            if (contextMenu != null)
            {
                if (list != null)
                {
                    contextIndex = list.GetLastSelectedIndex();
                    if (contextIndex != -1)
                    {
                        var item = list.GetItem(contextIndex);
                        contextMenu.Parent = list;
                        if (item != null)
                        {
                            item.ContextMenu = contextMenu.GetImpl() as System.Windows.Controls.ContextMenu;
                        }
                    }
                }
                if (commandTarget != null)
                {
                    contextMenu.CommandTarget = commandTarget as Widget;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Runs the effect or timing configuration dialog actor, depending on the popup type in
        /// index; any other value does nothing.
        /// </summary>
        public void Notify_PopUp_Dialog(uint index)
        {
            if (index == (uint)HslDef_AnimationPopUpType.EFFECT_UPDATER)
            {
                HslApp.ActorManager.Run("AnimationEffectConfigDlg");
            }
            else if (index == (uint)HslDef_AnimationPopUpType.TIMING_UPDATER)
            {
                HslApp.ActorManager.Run("AnimationTimingConfigDlg");
            }
        }

        /// <summary>
        /// Scrolls the timeline by the workspace's seconds unit size, but only in slide document,
        /// slide master and theme editor layouts. The ruler is given ten times that value in the
        /// same direction. For a unit size of 8, the list gets 8 and the ruler 80.
        /// </summary>
        public void Notify_SetAbstractScroll(bool positive)
        {
            if (this.myList == null) return;

            HslFrame currFrame = HslApp.Instance.Current;
            if (currFrame == null)
            {
                return;
            }
            int nType = currFrame.LayoutManager.GetActiveLayoutType();
            switch (nType)
            {
                case (int)HslDef_LayoutType.SlideDocument:
                case (int)HslDef_LayoutType.SlideMaster:
                case (int)HslDef_LayoutType.ThemeEditor:
                    {
                        double abstractScroll = HslApp.Instance.WorkspaceProperty.GetProperty(Hsl.Define.HslDef.HslWorkspaceProperty.HSL_TIMELINE_SECONDS_UNITSIZE);
                        if (positive == true)
                        {
                            this.myList.UpdateAbstractScrollPos(abstractScroll, true); // 오른쪽 방향스크롤
                            this.myList.GetRuler().UpdateAbstractScrollPos(abstractScroll * 10, true); // 오른쪽 방향스크롤
                        }
                        else
                        {
                            this.myList.UpdateAbstractScrollPos(abstractScroll, false); // 왼쪽 방향스크롤
                            this.myList.GetRuler().UpdateAbstractScrollPos(abstractScroll * 10, false); // 왼쪽 방향스크롤
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Without a current frame the order change is not forwarded at all. When the base accepts
        /// it, the frame's workspace site, if any, updates the animation workspace.
        /// </summary>
        public void NotifyChangeOrder(List<int> sourceIndexs, int targetIndex)
        {	    
            HslFrame currFrame = HslApp.Instance.Current;
            if (currFrame == null)
            {
                return;
            }

			if (myWSAnimationBase.Notify_ChangeOrder(sourceIndexs, targetIndex) == true)
			{
				if (currFrame.WorkspaceSite != null)
				{
					currFrame.WorkspaceSite.UpdateAnimationWorkspace();		         
				}
			}
		}    

		/// <summary>
		/// After the preview ends, copies the animation base's current selection back into the list
		/// so both agree.
		/// </summary>
		public void Notify_EndPreview()
		{           
			myWSAnimationBase.Notify_EndPreview();
			myList.SetSelectedIndex(myWSAnimationBase.GetSelectItems());
		}

		/// <summary>
		/// Deletes by running the actor of the remove button, found by name in the list's parent on
		/// first use; the field is shared with UpdateButtonControls.
		/// </summary>
		public void Notify_DeleteItem()
		{
			if (myDeleteButton == null)
			{
                myDeleteButton = myList.Parent.Find("AnimationWorkspaceRemoveButton") as Button;
			}

			HslApp.ActorManager.Run(myDeleteButton);
		}

		/// <summary>
		/// Finds the order-up, order-down and remove buttons by name if they are not yet cached. It
		/// then asks each one found to update its status after a selection change; a button that is
		/// not found is skipped.
		/// </summary>
		private void UpdateButtonControls()
		{
			if (myOrderUpButton == null)
			{
				myOrderUpButton = myList.Parent.Find("AnimationWorkspaceOrderUp") as Button;
			}

			if (myOrderDownButton == null)
			{
                myOrderDownButton = myList.Parent.Find("AnimationWorkspaceOrderDown") as Button;
			}

			if (myDeleteButton == null)
			{
                myDeleteButton = myList.Parent.Find("AnimationWorkspaceRemoveButton") as Button;
			}

			if (myOrderUpButton != null)
			{
				myOrderUpButton.Update((int)HCode.Update_Status);
			}

			if (myOrderDownButton != null)
			{
				myOrderDownButton.Update((int)HCode.Update_Status);
			}

			if (myDeleteButton != null)
			{
				myDeleteButton.Update((int)HCode.Update_Status);
			}
		}
	}
}
