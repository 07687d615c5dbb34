/*
 * Keeps the workspace comment tree in step with the comments of the current page. In Normal and
 * Master view, OnUpdate always rebuilds on a data flag. On a display flag it rebuilds only when
 * the control requests it, the model and UI node counts differ, or the enabled state no longer
 * matches whether comments exist. A rebuild clears the tree and either disables it for a page
 * without comments or recreates every node with its expanded state. Hover and selection are then
 * copied under the event lock, and the DRM check decides read-only. Any other view empties and
 * disables the tree.
 */
using Hsl.Controls.Widget;
using Hnc.Controls.Widgets;
using System.Collections.Generic;
using System;
using System.Windows.Controls;
using System.Windows;
using HncParameterSetModule;

namespace Hsl.Updater.Workspace
{
    class CommentTreeViewUpdater : HslUpdater
    {
        protected override bool IsDisableUpdate()
        {
            return true;
        }

        /// <summary>
        /// Counts a comment plus all its descendants; a comment with two replies, one of which has
        /// its own reply, counts 4.
        /// </summary>
        private int GetCountCommentItemData(HslAppModule.HslCommentItemData commentItemData)
        {
            if (commentItemData.m_Child == null) return 1;

            int childCount = 1;
            foreach (var childData in commentItemData.m_Child)
                childCount += GetCountCommentItemData(childData);

            return childCount;
        }

        /// <summary>
        /// Same count on the UI side, following only children that are HslCommentItem, so both
        /// totals are comparable node for node.
        /// </summary>
        private int GetCountCommentItem(HslCommentItem commentItem)
        {
            int childCount = 1;
            foreach (object item in commentItem.Items)
            {
                var treeViewItem = item as HslCommentItem;
                if (treeViewItem != null)
                    childCount += GetCountCommentItem(treeViewItem);
            }

            return childCount;
        }

        /// <summary>
        /// Recursively builds UI nodes for every descendant of parentData; each child's IsExpanded
        /// is set after its own subtree has been added.
        /// </summary>
        private void AddNestedCommentItems(HslCommentItem parentItem, HslAppModule.HslCommentItemData parentData)
        {
            if (parentData.m_Child == null) return;
            foreach (HslAppModule.HslCommentItemData childData in parentData.m_Child)
            {
                HslCommentItem childItem = new HslCommentItem(childData.m_AuthorIdx, childData.m_CommentIdx, childData.m_Author, childData.m_AuthorInitial, childData.m_CommentColor, childData.m_Text, childData.m_DateTime);
                parentItem.Items.Add(childItem);
                AddNestedCommentItems(childItem, childData);
                childItem.IsExpanded = childData.m_IsExpanded;
            }
        }

        protected override void OnUpdate(Hnc.Controls.Widgets.Widget widget, int flag)
        {
            HslCommentTreeView ctrl = widget as HslCommentTreeView;
            if (ctrl == null)
                return;

            var frm = HslApp.Instance.Current;
            if (frm == null)
                return;

            var wsMgr = frm.FrameProxy.GetWorkspaceManager();
            if (wsMgr == null)
                return;

            // An update arriving while this method holds the lock during a rebuild returns here
            // without touching the tree.
            if (ctrl.IsEventLock)
                return;

            var type = frm.LayoutManager.GetActiveLayoutType();
            switch (type)
            {
                case HslAppModule.HslDocViewType.Normal:
                case HslAppModule.HslDocViewType.MasterView:
                    {
                        HslAppModule.HslWSCommentBase workspace = new HslAppModule.HslWSCommentBase(wsMgr.GetCommentBase());
                        if (workspace == null)
                            return;

                        bool bNeedReload = false;

                        // A data update always reloads; a display-only update reloads only if one
                        // of the checks below finds a mismatch; with neither flag, nothing is
                        // reloaded.
                        if ((flag & HslView.UpdateFlag_Data) != 0)
                            bNeedReload = true;
                        else if ((flag & HslView.UpdateFlag_Display) != 0)
                        {
                            bNeedReload = ctrl.NeedReload;
                            if (!bNeedReload)
                            {
                                // Example: the model has 3 comments with one reply each (6 nodes)
                                // but the tree shows 5, so the counts differ and the tree is
                                // rebuilt.
                                int nModelCmtItemCount = 0, nUICmtItemCount = 0;
                                var commentItemDatas = workspace.GetPageCommentItems();

                                foreach (var commentItemData in commentItemDatas)
                                    nModelCmtItemCount += GetCountCommentItemData(commentItemData);

                                foreach (object item in ctrl.GetImpl().Items)
                                {
                                    var treeViewItem = item as HslCommentItem;
                                    if (treeViewItem != null)
                                        nUICmtItemCount += GetCountCommentItem(treeViewItem);
                                }

                                if (nModelCmtItemCount != nUICmtItemCount)
                                    bNeedReload = true;
                                else if (nModelCmtItemCount == 0 && nUICmtItemCount == 0 && ctrl.GetImpl().IsEnabled == true)
                                    bNeedReload = true;
                                else if (nModelCmtItemCount > 0 && nUICmtItemCount > 0 && ctrl.GetImpl().IsEnabled == false)
                                    bNeedReload = true;
                            }
                        }

                        if (bNeedReload)
                        {
                            // The lock is held for the whole rebuild and released on both the
                            // empty-page exit and the normal end.
                            ctrl.IsEventLock = true;

                            ctrl.GetImpl().Items.Clear();

                            if (!workspace.IsExistCommentCurrentPage())
                            {
                                workspace.IsExistCommentDocument();
                                ctrl.GetImpl().IsEnabled = false;
                                ctrl.IsEventLock = false;
                                return;
                            }

                            ctrl.GetImpl().IsEnabled = true;

                            var commentItemDatas = workspace.GetPageCommentItems();
                            foreach (HslAppModule.HslCommentItemData commentItemData in commentItemDatas)
                            {
                                HslCommentItem item = new HslCommentItem(commentItemData.m_AuthorIdx, commentItemData.m_CommentIdx, commentItemData.m_Author, commentItemData.m_AuthorInitial, commentItemData.m_CommentColor, commentItemData.m_Text, commentItemData.m_DateTime);
                                // Direct children are built here rather than by
                                // AddNestedCommentItems on the item itself, so their expanded
                                // states can be collected and applied again after the item is
                                // attached.
                                List<bool> childExpandStates = new List<bool>();
                                if (commentItemData.m_Child != null)
                                {
                                    foreach (HslAppModule.HslCommentItemData childData in commentItemData.m_Child)
                                    {
                                        HslCommentItem childItem = new HslCommentItem(childData.m_AuthorIdx, childData.m_CommentIdx, childData.m_Author, childData.m_AuthorInitial, childData.m_CommentColor, childData.m_Text, childData.m_DateTime);
                                        item.Items.Add(childItem);
                                        AddNestedCommentItems(childItem, childData);
                                        childExpandStates.Add(childData.m_IsExpanded);
                                    }
                                }

                                ctrl.AddItem(item);
                                // Expansion is set after AddItem, then the direct children's
                                // recorded states are reapplied.
                                item.IsExpanded = commentItemData.m_IsExpanded;
                                // States are reapplied only when every direct child was recorded,
                                // keeping childExpandStates[i] aligned with Items[i].
                                if (childExpandStates.Count == item.Items.Count)
                                {
                                    for (int i = 0; i < item.Items.Count; i++)
                                    {
                                        var treeViewItem = item.Items[i] as HslCommentItem;
                                        if (treeViewItem != null)
                                            treeViewItem.IsExpanded = childExpandStates[i];
                                    }
                                }
                            }

                            // Clearing the control's reload request means the next display update
                            // compares counts instead of reloading at once.
                            ctrl.SetReloadFlag(false);
                            ctrl.GetImpl().UpdateLayout();
                            ctrl.IsEventLock = false;
                        }

                        if (ctrl.GetImpl().IsEnabled)
                        {
                            // The lock is raised while hover and selection are copied from the
                            // workspace, then restored to its earlier value rather than simply
                            // cleared.
                            bool isEventLock = ctrl.IsEventLock;
                            ctrl.IsEventLock = true;
                            ctrl.HoverCommentIndex(workspace.GetHoverCommentIndex());
                            ctrl.SelectionCommentIndex(workspace.GetSelectedCommentIndex());
                            ctrl.IsEventLock = isEventLock;
                        }

                        bool bItemIsReadOnly = false;
                        // Items become read-only when the DRM manager denies EditCommentWSItem for
                        // this frame window's handle.
                        if (!HslAppModule.HslDRMManagerProxy.GetInstance().CheckActionEnable("EditCommentWSItem", frm.FrameWindow.GetWindowHandle()))
                            bItemIsReadOnly = true;

                        ctrl.GetImpl().SetItemReadOnly(bItemIsReadOnly);
                    }
                    break;
                case HslAppModule.HslDocViewType.Reading:
                // Reading and any other view empty and disable the tree and clear the reload flag;
                // back in Normal view, the count check sees a mismatch if the page has comments.
                default:
                    {
                        ctrl.IsEventLock = true;
                        ctrl.GetImpl().Items.Clear();
                        ctrl.GetImpl().IsEnabled = false;
                        ctrl.IsEventLock = false;
                        ctrl.SetReloadFlag(false);
                    }
                    break;
            }
        }

        /// <summary>
        /// Enabled only for a loaded frame in Normal view; Master view is still filled by OnUpdate
        /// but reports disabled here.
        /// </summary>
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled())
                return false;

            var frm = HslApp.Instance.Current;
            if (frm == null)
                return false;

            if (frm.IsLoaded == false)
                return false;

            if (frm.LayoutManager == null)
                return false;

            if (frm.LayoutManager.GetActiveLayoutType() == HslAppModule.HslDocViewType.Normal)
                return true;

            return false;
        }
    }
}
