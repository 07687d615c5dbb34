/*
 * Actors for the workspace panels: one halves the timeline seconds unit size, several turn a
 * layout or design list choice into parameters, and one drives the object list that selects,
 * hides, shows and renames shapes. Each actor reaches shared state through HslApp.Instance,
 * reading the current frame and, where needed, its workspace manager, and returns false from OnRun
 * when those are absent. The layout actors share ChangeLayoutBaseActor, which sets the parameter
 * type and returns focus to the main view after the base run. Subclasses differ only in how a
 * widget id becomes a group index and how a list sender's executed index becomes the item index.
 * The design list actor builds its parameter set from the item that OnUpdateDataItem stored.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hsl.Define;
using HncParameterSetModule;
using HncOfficeModule;
using System.Collections.Generic;
using HslAppModule;

namespace Hsl.Actor.Workspace
{
    internal class AnimationWorkspaceSecondsDecreaseActor : HslFrameActor
    {
        #region Overrided methods

        /// <summary>
        /// Halves the stored seconds unit size and clamps it at TimeLineSecondsUnitSizeMin: for
        /// example 0.4 becomes 0.2, and once halving would drop under the minimum the minimum
        /// itself is written, so repeated runs settle at that floor.
        /// </summary>
        protected override bool OnRun(RunEventArgs args)
        {
            double secondsPerCenti = HslApp.Instance.WorkspaceProperty.GetProperty(HslDef.HslWorkspaceProperty.HSL_TIMELINE_SECONDS_UNITSIZE);

            secondsPerCenti /= 2;
            if (secondsPerCenti < HslAnimationDef.TimeLineSecondsUnitSizeMin)
            {
                secondsPerCenti = HslAnimationDef.TimeLineSecondsUnitSizeMin;
            }


            // The property is written before the frame check, so it changes even when no frame is
            // current and the method then returns false.
            HslApp.Instance.WorkspaceProperty.SetProperty(HslDef.HslWorkspaceProperty.HSL_TIMELINE_SECONDS_UNITSIZE, secondsPerCenti);

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Refreshes through the framework with the same fixed arguments used by the other
        /// refreshing actors in this file.
        /// </summary>
        protected override void OnUpdate()
        {
            ((Framework)HslApp.Framework).Update(2048, false);
        }

        #endregion // Overrided methods
    } // End.

    /// <summary>
    /// Base for the layout actors: subclasses supply the group index and, for list senders, the
    /// item index.
    /// </summary>
    internal class ChangeLayoutBaseActor : HslSelectEditableActor
    {
        public ChangeLayoutBaseActor()
        {
            // No subclass overrides this, so every layout actor, the insert actor included, keeps
            // this parameter type.
            ParameterType = ParameterType.ChangeTemplateLayout;
        }

        protected override bool OnRun(RunEventArgs args)
        {
            // The base run goes first, and focus returns to the main view afterwards whatever its
            // result; that result is passed back unchanged.
            bool ret = base.OnRun(args);
            HslFrame frame = HslApp.Instance.Current;
            if (frame != null)
            {
                frame.SetFocusMainView();
            }
            return ret;
        }
    }

    /// <summary>
    /// 슬라이드 레이아웃 : 본문
    /// </summary>
    internal class LayoutBodyActor : ChangeLayoutBaseActor
    {
        /// <summary>
        /// Fixed group 0 whatever the id; the three sibling actors below return 1, 2 and 3, the
        /// same groups ChangeSlideLayoutActor derives from the widget ids.
        /// </summary>
        protected override int OnGetGroupIndex(string id)
        {
            return 0;
        }
    }

    /// <summary>
    /// 슬라이드 레이아웃 : 컨텐츠
    /// </summary>
    internal class LayoutContentsActor : ChangeLayoutBaseActor
    {
        protected override int OnGetGroupIndex(string id)
        {
            return 1;
        }
    }

    /// <summary>
    /// 슬라이드 레이아웃 : 본문개체
    /// </summary>
    internal class LayoutBodyContentsActor : ChangeLayoutBaseActor
    {
        protected override int OnGetGroupIndex(string id)
        {
            return 2;
        }
    }

    /// <summary>
    /// 슬라이드 레이아웃 : 기타
    /// </summary>
    internal class LayoutEtcActor : ChangeLayoutBaseActor
    {
        protected override int OnGetGroupIndex(string id)
        {
            return 3;
        }
    }

    /// <summary>
    /// 슬라이드 레이아웃 변경
    /// </summary>
    internal class ChangeSlideLayoutActor : ChangeLayoutBaseActor
    {
        /// <summary>
        /// Maps the four layout widget ids to groups 0 to 3; any other id, null included, falls
        /// through to 0, the same group as IDC_LayoutBody.
        /// </summary>
        protected override int OnGetGroupIndex(string id)
        {
            switch (id)
            {
                case "IDC_LayoutBody": // 본문 레이아웃
                    {
                        return 0;
                    }
                case "IDC_LayoutContents": // 콘텐츠 레이아웃
                    {
                        return 1;
                    }
                case "IDC_LayoutBodyContents": // 본문 및 콘텐츠 레이아웃
                    {
                        return 2;
                    }
                case "IDC_LayoutEtc": // 기타 레이아웃
                    {
                        return 3;
                    }
            }
            return 0;
        }

        /// <summary>
        /// Only a List sender changes anything: its ExecuteIndex becomes the item index while
        /// groupIndex stays as passed in, and any other sender leaves both indexes untouched.
        /// </summary>
        protected override void OnModifyIndex(Widget sender, string id, ref int groupIndex, ref int itemIndex)
        {
            List listBox = sender as List;
            if (listBox == null)
            {
                return;
            }

            itemIndex = listBox.ExecuteIndex;
        }
    }
    /// <summary>
    /// Uses the same id-to-group mapping and list index handling as ChangeSlideLayoutActor.
    /// </summary>
    internal class InsertSlideLayoutActor : ChangeLayoutBaseActor
    {
        #region Overrided Methods

        protected override int OnGetGroupIndex(string id)
        {
            switch (id)
            {
                case "IDC_LayoutBody": // 본문 레이아웃
                    {
                        return 0;
                    }
                case "IDC_LayoutContents": // 콘텐츠 레이아웃
                    {
                        return 1;
                    }
                case "IDC_LayoutBodyContents": // 본문 및 콘텐츠 레이아웃
                    {
                        return 2;
                    }
                case "IDC_LayoutEtc": // 기타 레이아웃
                    {
                        return 3;
                    }
            }
            return 0;
        }

        protected override void OnModifyIndex(Widget sender, string id, ref int groupIndex, ref int itemIndex)
        {
            List listBox = sender as List;
            if (listBox == null)
            {
                return;
            }

            itemIndex = listBox.ExecuteIndex;
        }

        #endregion
    }

    internal class SlideDesignListBaseActor : HslSelectEditableActor
    {
        #region Overrided Methods

        /// <summary>
        /// Ignores both indexes and reads DataItem, which OnUpdateDataItem assigns; returns null
        /// when no item is stored or its Tag is not HslDesignListData, otherwise a new set carrying
        /// the design's file path.
        /// </summary>
        protected override HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            if (DataItem == null)
            {
                return null;
            }

            HslDesignListData designData = DataItem.Tag as HslDesignListData;
            if (designData == null)
            {
                return null;
            }

            HncParameterSet parameterSet = new HncParameterSet(12307);
            parameterSet.SetString(28672, designData.m_FilePath);
            return parameterSet;
        }

        protected override void OnUpdateDataItem(ISelectEditable selectEditable, int itemIndex)
        {
            if (selectEditable == null)
            {
                return;
            }

            // A negative index leaves the previous DataItem in place rather than clearing it, so a
            // later OnGetParameterSet still sees the earlier item.
            if (itemIndex >= 0)
            {
                DataItem = selectEditable.GetItemAt(itemIndex);
            }
        }

        #endregion
    }

    internal class SelectObjectListActor : HslFrameActor
    {
        #region Overrided methods

        /// <summary>
        /// Dispatches on the command type: Invoke selects the tree view's selected shapes, Check
        /// hides or shows all shapes or one, and Edit renames a shape; any other type, or a sender
        /// of the wrong kind, returns false.
        /// </summary>
        protected override bool OnRun(RunEventArgs args)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            HslWorkspaceManager workspaceManager = frame.FrameProxy.GetWorkspaceManager();
            if (workspaceManager == null)
            {
                return false;
            }

            // A new wrapper around the workspace manager's selection object is built on every run,
            // so nothing carries over between runs.
            HslWSSelectObjectBase selectObject = new HslWSSelectObjectBase(workspaceManager.GetSelectObjectBase());
            bool ret = false;

            if (args.CommandType == CommandType.Invoke)
            {
                ObjectTreeView treeView = args.Sender as ObjectTreeView;
                if (treeView != null)
                {
                    // Each entry pairs a shape id with its ink flag, since every call below
                    // identifies a shape by both.
                    List<KeyValuePair<uint, bool>> shapeList = new List<KeyValuePair<uint, bool>>();
                    int count = treeView.SelectedItems.Count;
                    for (int index = 0; index < count; index++)
                    {
                        // Selected items that are not ObjectTreeViewItem are skipped; for the
                        // rest, the direct cast requires Tag to be HslShapeIdData and throws
                        // InvalidCastException for any other type.
                        ObjectTreeViewItem item = treeView.SelectedItems[index] as ObjectTreeViewItem;
                        if (item != null)
                        {
                            HslShapeIdData shapeData = (HslShapeIdData)item.Tag;
                            shapeList.Add(new KeyValuePair<uint, bool>(shapeData.shapeID, shapeData.IsInk));
                        }
                    }

                    // Called even when nothing was collected, so an empty selection still passes
                    // an empty list and returns true.
                    selectObject.SetShapeSelect(shapeList, true);
                    ret = true;
                }
            }
            else if (args.CommandType == CommandType.Check)
            {
                ObjectTreeView treeView = args.Sender as ObjectTreeView;
                if (treeView != null)
                {
                    // Checked passes true to ToggleAllShapeHidden and unchecked passes false, each
                    // followed by a framework refresh; a value equal to neither leaves ret false.
                    if (treeView.IsChecked == true)
                    {
                        selectObject.ToggleAllShapeHidden(true);
                        ((Framework)HslApp.Framework).Update(2048, false);
                        ret = true;
                    }
                    else if (treeView.IsChecked == false)
                    {
                        selectObject.ToggleAllShapeHidden(false);
                        ((Framework)HslApp.Framework).Update(2048, false);
                        ret = true;
                    }
                }
                else
                {
                    // A single item's check toggles only that shape's visibility, and unlike the
                    // all-shapes branch no framework refresh is issued here.
                    ObjectTreeViewItem item = args.Sender as ObjectTreeViewItem;
                    if (item != null)
                    {
                        HslShapeIdData shapeData = (HslShapeIdData)item.Tag;
                        selectObject.ToggleVisible(shapeData.shapeID, shapeData.IsInk);
                        ret = true;
                    }
                }
            }
            else if (args.CommandType == CommandType.Edit)
            {
                ObjectTreeViewItem item = args.Sender as ObjectTreeViewItem;
                if (item != null)
                {
                    HslShapeIdData shapeData = (HslShapeIdData)item.Tag;
                    // The item's Caption at the time of the Edit command becomes the shape's new
                    // name.
                    selectObject.ChangeShapeName(shapeData.shapeID, shapeData.IsInk, item.Caption);
                    ret = true;
                }
            }

            return ret;
        }

        #endregion // Overrided methods
    }

    /// <summary>
    /// Toggles all shapes in one step. The inverse of the current "all hidden" state is passed as
    /// the new hide flag.
    /// </summary>
    internal class ToggleSelectionShapeActor : HslFrameActor
    {
        #region Overrided methods

        /// <summary>
        /// Returns false without changing anything when there is no current frame or workspace
        /// manager.
        /// </summary>
        protected override bool OnRun(RunEventArgs args)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            HslWorkspaceManager workspaceManager = frame.FrameProxy.GetWorkspaceManager();
            if (workspaceManager == null)
            {
                return false;
            }

            HslWSSelectObjectBase selectObject = new HslWSSelectObjectBase(workspaceManager.GetSelectObjectBase());
            // The inverse of this state is passed as the new hide flag.
            bool isAllHidden = selectObject.IsAllShapeHidden();
            selectObject.ToggleAllShapeHidden(!isAllHidden);
            return true;
        }

        /// <summary>
        /// Same framework refresh as AnimationWorkspaceSecondsDecreaseActor.OnUpdate.
        /// </summary>
        protected override void OnUpdate()
        {
            ((Framework)HslApp.Framework).Update(2048, false);
        }

        #endregion // Overrided methods
    }

    internal class SelectionObjectListMoveUPActor : HslActor
    {
    }

    internal class SelectionObjectListMoveDOWNActor : HslActor
    {
    }
}
