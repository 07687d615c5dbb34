/*
 * Builds and refreshes an ObjectTreeView from the shape tree reported by the current frame's
 * workspace select-object base. When flag is 1, OnUpdate keeps the existing items and only
 * re-applies selection. It flattens the freshly fetched shapes and walks the tree items in step
 * with them. With any other flag it rebuilds the tree, adding a checkbox item per shape and
 * recursing through InsertChildItem for nested shapes. The four command updaters share one enable
 * rule based on the frame and its active layout type.
 */
using System;
using Hnc.Controls.Widgets;
using HncOfficeModule;
using Hnc.Office;
using HslAppModule;
using Hnc.Controls;
using System.Collections.Generic;

namespace Hsl.Updater.Workspace
{
    class SelectObjectListUpdater : HslUpdater
    {
        /// <summary>
        /// Adds one tree item under parentItem for each child shape whose data the base returns,
        /// building each child's own subtree first. Returns true only when it has set the tree's
        /// selection itself; callers take that as a sign that a deeper level already chose the
        /// selection. A null or empty child list returns false with nothing added. Children whose
        /// data lookup fails are skipped along with their descendants.
        /// </summary>
        private bool InsertChildItem(ObjectTreeView tree, HslWSSelectObjectBase WSSelectObjectBase, Engine engine, ObjectTreeViewItem parentItem, HslShapeIdData parentsData)
        {
            if (parentsData.child == null)
                return false;
            if (parentsData.child.Count < 1)
                return false;

            List<ObjectTreeViewItem> selectedIems = new List<ObjectTreeViewItem>();
            bool bIsChecked = false;

            foreach (HslShapeIdData item in parentsData.child)
            {
                string strObjtctName = "";
                bool bVisible = false;
                if (WSSelectObjectBase.GetShapeDataByID(item.shapeID, item.IsInk, ref strObjtctName, ref bVisible))
                {
                    ObjectTreeViewItem childItem = new ObjectTreeViewItem(engine);
                    childItem.Style = TreeViewItemStyle.HasCheckBox;
                    childItem.Caption = strObjtctName;
                    // The check box stands for hidden, so a visible shape gets an unchecked box.
                    childItem.IsChecked = !(bVisible);
                    childItem.Editable = true;
                    childItem.IsExpanded = true;
                    childItem.Tag = item;
                    // When the parent is checked (hidden), its children are disabled. A null
                    // three-state parent leaves the default.
                    if (parentItem.IsChecked != null)
                    {
                        childItem.IsEnabled = !(parentItem.IsChecked.Value);
                    }
                    if (item.IsSelected == true)
                        selectedIems.Add(childItem);
                    // Recursing before AddItem means the child's subtree is complete when the
                    // child is attached. bIsChecked is overwritten on each pass, so only the last
                    // processed child's result survives the loop.
                    bIsChecked = InsertChildItem(tree, WSSelectObjectBase, engine, childItem, item);
                    parentItem.AddItem(childItem);
                }
            }

            if (selectedIems.Count > 0)
            {
                // The selection is set here from this level's selected children unless the last
                // child's recursion already set it and returned true.
                if (bIsChecked == false)
                {
                    tree.SelectedItems = selectedIems;
                    return true;
                }
            }
            return false;
        }
        protected override void OnUpdate(Widget widget, int flag = 1)
        {
            ObjectTreeView objectTreeView = widget as ObjectTreeView;
            if (objectTreeView == null)
                return;

            HslFrame currentHslFrame = HslApp.Instance.Current as HslFrame;
            if (currentHslFrame == null)
                return;
            HslWorkspaceManager workspaceManager = currentHslFrame.FrameProxy.GetWorkspaceManager();
            if (workspaceManager == null)
                return;

            HslWSSelectObjectBase WSSelectObjectBase = new HslWSSelectObjectBase(workspaceManager.GetSelectObjectBase());
            if (WSSelectObjectBase == null)
                return;

            List<ObjectTreeViewItem> selectedIems = new List<ObjectTreeViewItem>();
            if (selectedIems == null)
                return;

            // Returns without change while IsEventLock is set; the rebuild below sets the lock
            // around its own IsChecked change.
            if (objectTreeView.IsEventLock == true)
                return;
            var shapes = WSSelectObjectBase.GetAllShapeId();
            // Reverses the fetched list in place, so the last shape reported becomes the first
            // root item in both branches.
            shapes.Reverse();
            bool bIsChecked = false;

            // The flag 1 path assumes the tree still holds one item per flattened entry, in the
            // same order as when it was built.
            if(flag == 1)
            {
                objectTreeView.SelectedItems.Clear();

                List<HslShapeIdData> expandItems = new List<HslShapeIdData>();
                // Flattening also reverses each top-level child list. This gives the same child
                // order that the rebuild branch creates at its own reversal step.
                ExpandShapeIdDatas(expandItems, shapes);

                int i = 0;
                // Pairs tree items with flattened entries by position: the i-th item visited by
                // GetNextItem is matched to expandItems[i]. The walk stops when either side runs
                // out.
                for (TreeViewItem item = objectTreeView.GetRootItem();
                      item != null; item = objectTreeView.GetNextItem(item) )
                {
                    if (expandItems.Count <= i)
                        break;

                    ObjectTreeViewItem oTreeViewItem = item as ObjectTreeViewItem;
                    if (oTreeViewItem != null)
                    {
                        if (expandItems[i].IsSelected == true)
                        {
                            selectedIems.Add(oTreeViewItem);
                        }
                    }
                    // The counter advances even for items that are not ObjectTreeViewItem, so
                    // later positions stay paired.
                    i++;
                }

                objectTreeView.SelectedItems = selectedIems;
                return;
            }


            // Rebuild path: drops every item and the selection before adding fresh ones.
            objectTreeView.RemoveAllItem();
            objectTreeView.SelectedItems.Clear();

            // Becomes false if any top-level shape reports not visible, including shapes whose
            // data lookup fails later. Child visibility is not consulted.
            bool IsChannelRootVisible = true;
            foreach (var item in shapes)
            {
                if( false == WSSelectObjectBase.IsVisible(item.shapeID, item.IsInk) )
                {
                    IsChannelRootVisible = false;
                }

                string strObjtctName = string.Empty;
                bool bVisible = false;
                bool bRet = WSSelectObjectBase.GetShapeDataByID(item.shapeID, item.IsInk, ref strObjtctName, ref bVisible);
                if (bRet == true)
                {
                    ObjectTreeViewItem rootItem = new ObjectTreeViewItem(widget.Engine);
                    rootItem.Style = TreeViewItemStyle.HasCheckBox;
                    rootItem.Caption = strObjtctName;                    
                    rootItem.IsChecked = !(bVisible);
                    rootItem.Editable = true;
                    rootItem.IsExpanded = true;
                    rootItem.Tag = item;
                    if (item.IsSelected == true)
                        selectedIems.Add(rootItem);

                    if (item.child != null)
                    {
                        // Reverses only top-level child lists, in place; deeper lists keep their
                        // fetched order, matching what ExpandShapeIdDatas produces for the flag 1
                        // path.
                        item.child.Reverse();
                    }
                    // Overwritten for each root, so only the last built root's result decides
                    // whether the root-level selection below is applied.
                    bIsChecked = InsertChildItem(objectTreeView, WSSelectObjectBase, widget.Engine, rootItem, item);
                    objectTreeView.AddItem(rootItem);
                }
            }
            objectTreeView.IsEventLock = true;
            objectTreeView.IsChecked = IsChannelRootVisible;
            objectTreeView.IsEventLock = false;
           
            if (selectedIems.Count > 0)
            {
                if (bIsChecked == false)
                {
                    objectTreeView.SelectedItems = selectedIems;
                }
            }
        }

        /// <summary>
        /// Enabled only when the base allows it and the current frame is a loaded HslFrame with a
        /// layout manager. The active layout type must also be 1, 3, 4, 5, 6 or 8. Any other type,
        /// such as 2 or 7, disables it.
        /// </summary>
        protected override bool OnIsEnabled()
        {
            if (false == base.OnIsEnabled())
                return false;

            HslFrame frame = HslApp.Instance.Current as HslFrame;
            if (frame == null)
                return false;

            if (!frame.IsLoaded)
                return false;
            if (frame.LayoutManager == null)
                return false;
            int ActiveLayoutType = frame.LayoutManager.GetActiveLayoutType();
            if ((ActiveLayoutType == 1) ||
                (ActiveLayoutType == 3) ||
                (ActiveLayoutType == 4) ||
                (ActiveLayoutType == 5) ||
                (ActiveLayoutType == 6) ||
                (ActiveLayoutType == 8))
                return true;

            return false; 
        }

        /// <summary>
        /// Appends items in preorder. It reverses the child list of each top-level item in place, so it
        /// must run once per freshly fetched shape list; a second pass would undo the order.
        /// </summary>
        private void ExpandShapeIdDatas(List<HslShapeIdData> expandItems, List<HslShapeIdData> items)
        {
            foreach (HslShapeIdData item in items)
            {
                expandItems.Add(item);
                if (item.child != null)
                {
                    item.child.Reverse();
                    AppendShapeIdDatas(expandItems, item.child);
                }
            }
        }

        /// <summary>
        /// Appends each item followed by its descendants, depth first, without reordering. Example:
        /// X with children y and z, where y has child w, gives X, y, w, z.
        /// </summary>
        private void AppendShapeIdDatas(List<HslShapeIdData> expandItems, List<HslShapeIdData> items)
        {
            foreach (HslShapeIdData item in items)
            {
                expandItems.Add(item);
                if (item.child != null)
                    AppendShapeIdDatas(expandItems, item.child);
            }
        }
    }

    class ToggleSelectionShapeUpdater : HslCheckableUpdater
    {
        /// <summary>
        /// Checked unless the base reports every shape hidden. If there is no current HslFrame or
        /// no workspace manager, it is unchecked.
        /// </summary>
        protected override bool OnIsChecked()
        {
            HslFrame currentHslFrame = HslApp.Instance.Current as HslFrame;
            if (currentHslFrame == null)
                return false;
            HslWorkspaceManager workspaceManager = currentHslFrame.FrameProxy.GetWorkspaceManager();
            if (workspaceManager == null)
                return false;

            HslWSSelectObjectBase WSSelectObjectBase = new HslWSSelectObjectBase(workspaceManager.GetSelectObjectBase());
           
            return !(WSSelectObjectBase.IsAllShapeHidden());
        }


        /// <summary>
        /// Applies the same frame and layout type rule as SelectObjectListUpdater.OnIsEnabled.
        /// </summary>
        protected override bool OnIsEnabled()
        {
            if (false == base.OnIsEnabled())
                return false;

            HslFrame frame = HslApp.Instance.Current as HslFrame;
            if (frame == null)
                return false;

            if (!frame.IsLoaded)
                return false;
            if (frame.LayoutManager == null)
                return false;
            int ActiveLayoutType = frame.LayoutManager.GetActiveLayoutType();
            if ((ActiveLayoutType == 1) ||
                (ActiveLayoutType == 3) ||
                (ActiveLayoutType == 4) ||
                (ActiveLayoutType == 5) ||
                (ActiveLayoutType == 6) ||
                (ActiveLayoutType == 8))
                return true;

            return false;
        }
    }

    /// <summary>
    /// Only the enable rule is supplied, identical to the other updaters here; no update behavior
    /// is added.
    /// </summary>
    class SelectionObjectListMoveUPUpdater : HslUpdater
    {
        protected override bool OnIsEnabled()
        {
            if (false == base.OnIsEnabled())
                return false;

            HslFrame frame = HslApp.Instance.Current as HslFrame;
            if (frame == null)
                return false;

            if (!frame.IsLoaded)
                return false;
            if (frame.LayoutManager == null)
                return false;
            int ActiveLayoutType = frame.LayoutManager.GetActiveLayoutType();
            if ((ActiveLayoutType == 1) ||
                (ActiveLayoutType == 3) ||
                (ActiveLayoutType == 4) ||
                (ActiveLayoutType == 5) ||
                (ActiveLayoutType == 6) ||
                (ActiveLayoutType == 8))
                return true;

            return false;
        } 
    }

    /// <summary>
    /// Only the enable rule is supplied, identical to the move-up updater.
    /// </summary>
    class SelectionObjectListMoveDOWNUpdater : HslUpdater
    {
        protected override bool OnIsEnabled()
        {
            if (false == base.OnIsEnabled())
                return false;

            HslFrame frame = HslApp.Instance.Current as HslFrame;
            if (frame == null)
                return false;

            if (!frame.IsLoaded)
                return false;
            if (frame.LayoutManager == null)
                return false;
            int ActiveLayoutType = frame.LayoutManager.GetActiveLayoutType();
            if ((ActiveLayoutType == 1) ||
                (ActiveLayoutType == 3) ||
                (ActiveLayoutType == 4) ||
                (ActiveLayoutType == 5) ||
                (ActiveLayoutType == 6) ||
                (ActiveLayoutType == 8))
                return true;

            return false;
        } 
    }
}
