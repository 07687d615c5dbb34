/*
 * Supplies the state shown by shape-related ribbon and menu widgets. Each updater reads the
 * current frame from HslApp.Instance and, through its UI helper or frame proxy, decides enabled,
 * checked, selected-index, image or visibility values. Most classes add nothing to their base
 * updater; the others answer one question, such as whether an action is enabled or which list item
 * is selected. ShapePropertyTabUpdater does the most work. On each update it stores the tab widget
 * in a field, derives a selected object type and chart form, then runs a fixed sequence of helpers
 * that show or collapse pages by child index, adjust the selected page and rebuild a tree of
 * diagram data models.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;

namespace Hsl.Updater.Shape
{
    /// <summary>
    /// Enabled only when the base updater allows it, a current frame exists and the frame reports
    /// action 45570 as enabled. ChangeShapeButtonUpdater and ShapeStyleButtonUpdater follow the
    /// same pattern with their own action ids.
    /// </summary>
    class InsertShapeButtonUpdater : HslUpdater
    {
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled())
            {
                return false;
            }
            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
            {
                return false;
            }
            return frame.IsEnabledAction(45570, true);
        }
    }

    class InsertShapeListUpdater : HslSelectEditableUpdater
    {
        /// <summary>
        /// Runs only for a List widget with id IDC_Recent; any other widget gets just the base
        /// initialisation. Each recent entry is a pair with the group index in Key and the item
        /// index in Value, taken from the recent manager's HShow record.
        /// </summary>
        protected override void OnInit(Widget widget)
        {
            base.OnInit(widget);

            //初始化最近使用的形状列表
            if (!(widget is List))
            {
                return;
            }
            List recentList = widget as List;
            if (recentList.Id == "IDC_Recent")
            {
                //获取最近形状的编号
                List<KeyValuePair<int, int>> recentShapes = HslApp.RecentManager.GetShapes("HShow");
                //如果和哪个条目数量不一样的话就需要删除所有条目，然后重新添加
                if (recentShapes.Count != recentList.ItemsCount)
                {
                    // When the counts differ, the list is cleared and rebuilt. Each pair's group
                    // picks a data source by name through GetDataSource, the item index picks the
                    // entry within it, and a new RecentData item keeps the caption, image, group
                    // and item index.
                    recentList.RemoveAll();
                        foreach (KeyValuePair<int, int> pair in recentShapes)
                        {
                            string dataSource = GetDataSource(pair.Key);
                            DataSource ds = HslApp.DataSourceManager.GetAt(dataSource);
                            Data data = ds.GetAt(pair.Value);
                            recentList.AddItem(new Hnc.Controls.RecentData(data.Caption, data.Image, pair.Key, pair.Value));
                        }
                }
                else//否则，仅更新内容就可以了
                {
                    // When the counts are equal, the existing items are rewritten in place,
                    // position by position, so item i always mirrors recentShapes[i]. Any old
                    // image is cleared to null before the new one is assigned.
                    for (int i = 0; i < recentShapes.Count; ++i)
                    {
                        string dataSource = GetDataSource(recentShapes[i].Key);
                        DataSource ds = HslApp.DataSourceManager.GetAt(dataSource);
                        Data data = ds.GetAt(recentShapes[i].Value);
                        recentList.GetItemAt(i).Caption = data.Caption;
                        if (null != recentList.GetItemAt(i).Image)
                        {
                            recentList.GetItemAt(i).Image = null;
                        }
                        recentList.GetItemAt(i).Image = data.Image;
                        (recentList.GetItemAt(i) as Hnc.Controls.RecentData).GroupIndex = recentShapes[i].Key;
                        (recentList.GetItemAt(i) as Hnc.Controls.RecentData).ItemIndex = recentShapes[i].Value;
                    }
                }
            }
        }

        /// <summary>
        /// Maps a group index to the data source name at that position; for example, 3 gives
        /// IDD_BlockArrowShape. Any index below 0, or at least 9 (the array length), falls back to
        /// the first name, IDD_LineShape, so a bad group never indexes outside the array.
        /// </summary>
        private string GetDataSource(int groupIndex)
        {
            string[] datasources = new string[]
            {
                "IDD_LineShape",
                "IDD_RectShape",
                "IDD_BaseShape",
                "IDD_BlockArrowShape",
                "IDD_MathShape",
                "IDD_FlowChartShape",
                "IDD_StarShape",
                "IDD_CalloutShape",
                "IDD_ExecuteButtonShape"
            };
            if (groupIndex < 0 || datasources.Length <= groupIndex)
            {
                return datasources[0];
            }
            return datasources[groupIndex];
        }

        /// <summary>
        /// Returns the item index of the shape currently chosen for insertion when the list named
        /// by id is that shape's group. It returns -1 in every other case, including a null id, a
        /// missing frame or helper, and the recent list. Unlike the brightness and contrast lists,
        /// the helper's pair here carries the group in Key and the item in Value.
        /// </summary>
        protected override int OnGetSelectedIndex(string id)
        {
            if (null == id)
            {
                return -1;
            }
            Hsl.HslFrame frame = Hsl.HslApp.Instance.Current;
            if (null == frame)
            {
                return -1;
            }
            HslAppModule.HslUIHelper uiHelper = frame.GetUIHelper();
            if (null == uiHelper)
            {
                return -1;
            }
            if (id == "IDC_Recent")
            {
                return -1;
            }
            KeyValuePair<int/*groupIndex*/, int /*itemIndex*/> GroupItemIndex = uiHelper.GetCurrentAddShapeUIIndex();
            int groupIndex = GroupItemIndex.Key;
            int itemIndex = GroupItemIndex.Value;
            int retItemIndex = -1;
            int sendUIGroupIndex = -1;
            // InsertShapeMap turns the list id into its group index; an id not in the map fails
            // TryGetValue and gives -1. For example, a helper pair (4, 7) with an id mapped to 4
            // gives 7, while an id mapped to 3 gives -1.
            if (
                 Hsl.Actor.Shape.InsertShapeMap.GetMap().TryGetValue(id, out sendUIGroupIndex)
                && groupIndex == sendUIGroupIndex
               )
            {
                retItemIndex = itemIndex;
            }
            return retItemIndex;
        }
    }

    class InsertTextBoxUpdater : HslUpdater
    {
        protected override void OnUpdate(Widget widget, int flag)
        {
            Hsl.HslFrame frame = Hsl.HslApp.Instance.Current;
            if (null == frame)
            {
                return;
            }

            HslAppModule.HslUIHelper uiHelper = frame.GetUIHelper();
            if (null == uiHelper)
            {
                return;
            }
            Button button = widget as Button;
            if (null == button)
            {
                return;
            }
            KeyValuePair<int/*groupIndex*/, int /*itemIndex*/> GroupItemIndex = uiHelper.GetCurrentAddShapeUIIndex();
            Image image = null;
            Command command = null;
            int actionId = 0;
            // Only buttons hosted in a HugeIconMenu are touched. Their image and command switch to
            // the horizontal text box for group 2 item 0, or to the vertical text box for group 2
            // item 1, of the current add-shape selection. For any other pair no command is found,
            // the button keeps its data, and the checked state is queried with action id 0.
            if (button.ContainerType == ContainerType.HugeIconMenu)
            {
                if (
                     GroupItemIndex.Key == 2
                    && GroupItemIndex.Value == 0
                   )
                {
                    image = HslApp.ImageManager.GetImage("lg_inserthoriztextbox.png");
                    command = HslApp.CommandManager.GetCommand("InsertHorizTextBox");
                    actionId = 45434;
                }
                else if (
                          GroupItemIndex.Key == 2
                       && GroupItemIndex.Value == 1
                        )
                {
                    image = HslApp.ImageManager.GetImage("lg_insertverttextbox.png");
                    command = HslApp.CommandManager.GetCommand("InsertVertTextBox");
                    actionId = 45435;
                }
                // SetData is called only when both the image and the command were found and the
                // button implements ICommandChangeable.
                if ((null != command) && (null != image))
                {
                    ICommandChangeable iComand = button as ICommandChangeable;
                    if (null != iComand)
                    {
                        iComand.SetData(image, command);
                    }
                }
                if (!(widget is ICheckable))
                {
                    return;
                }
                ICheckable check = widget as ICheckable;
                check.IsChecked = OnIsChecked(actionId);
                
            }
        }

        /// <summary>
        /// Returns whether the given action is checked on the current frame, or false when there is
        /// no frame.
        /// </summary>
        public static bool OnIsChecked(int actionID)
        {
            Hsl.HslFrame frame = Hsl.HslApp.Instance.Current;
            if (null == frame)
            {
                return false;
            }
            bool bChecked = frame.IsCheckedAction(actionID);
            return bChecked;
        }
    }

    class InsertHorizTextBoxUpdater : HslCheckableUpdater
    {

    }

    class InsertVertTextBoxUpdater : HslCheckableUpdater
    {
        
    }

    class ChangeShapeButtonUpdater : HslUpdater
    {
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled())
            {
                return false;
            }
            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
            {
                return false;
            }
            return frame.IsEnabledAction(45437, true);
        }
    }

    class ChangeShapeListUpdater : HslUpdater
    {

    }

    class EditSegmentUpdater : HslCheckableUpdater
    {

    }

    class InsertPointUpdater : HslUpdater
    {

    }

    class RemovePointUpdater : HslUpdater
    {

    }

    class RemoveSegmentUpdater : HslUpdater
    {

    }

    class OpenPathSegmentUpdater : HslUpdater
    {

    }

    class ClosePathSegmentUpdater : HslUpdater
    {

    }

    /// <summary>
    /// The checked state comes from the UI helper's segment-edit point check for this updater's
    /// ActionId, and is false without a frame or helper. SoftPointUpdater, LinePointUpdater and
    /// EdgePointUpdater inherit it unchanged.
    /// </summary>
    class PointCheckBaseUpdater : HslCheckableUpdater
    {
        protected override bool OnIsChecked()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
            {
                return false;
            }
            HslAppModule.HslUIHelper uiHelper = frame.GetUIHelper();
            if (null == uiHelper)
            {
                return false;
            }
            return uiHelper.IsCheckedSegmentEdtPoint(this.ActionId);
        }
    }

    class SoftPointUpdater : PointCheckBaseUpdater
    {

    }

    class LinePointUpdater : PointCheckBaseUpdater
    {

    }
    class EdgePointUpdater : PointCheckBaseUpdater
    {

    }
    class LineSegmentUpdater : HslUpdater
    {

    }

    class CurveSegmentUpdater : HslUpdater
    {

    }

    class EndSegmentEditUpdater : HslUpdater
    {
    }

    class ResetConnectionUpdater : HslUpdater
    {

    }

    class StraightConnectorUpdater : HslCheckableUpdater
    {

    }

    class BentConnectorUpdater : HslCheckableUpdater
    {

    }

    class CurvedConnectorUpdater : HslCheckableUpdater
    {

    }

   class ToggleSelectionUpdater : HslUpdater
    {
        /// <summary>
        /// Buttons in a HugeIconMenu get the lg_ image. Any other widget gets the sm_ image, but
        /// only if it is a MenuItemBase. The contains image is chosen when IsContainsSelection is
        /// true, and the intersect image otherwise.
        /// </summary>
        protected override void OnUpdate(Widget widget, int flag)
        {
            Button button = widget as Button;
            if (null != button && button.ContainerType == ContainerType.HugeIconMenu)
            {
                Image image = null;
                if (IsContainsSelection())
                {
                    image = Hsl.HslApp.ImageManager.GetImage("lg_containsselection.png");
                }else
                {
                    image = Hsl.HslApp.ImageManager.GetImage("lg_intersectselection.png");
                }
                button.Image = image;
            }
            else
            {
                Image image = null;
                if (IsContainsSelection())
                {
                    image = Hsl.HslApp.ImageManager.GetImage("sm_containsselection.png");
                }
                else
                {
                    image = Hsl.HslApp.ImageManager.GetImage("sm_intersectselection.png");
                }
                MenuItemBase menuItem = widget as MenuItemBase;
                if (null != menuItem)
                {
                    menuItem.Image = image;
                }
            }
        }

        /// <summary>
        /// Selection mode 0 from the UI helper counts as contains; any other mode, and a missing
        /// frame or helper, count as intersect. ContainsSelectionUpdater and
        /// IntersectSelectionUpdater both read this one result, and one negates it, so exactly one
        /// of the two reports checked.
        /// </summary>
        public static bool IsContainsSelection()
        {
            Hsl.HslFrame frame = Hsl.HslApp.Instance.Current;
            if (null == frame)
            {
                return false;
            }
            HslAppModule.HslUIHelper uiHelper = frame.GetUIHelper();
            if (null == uiHelper)
            {
                return false;
            }
            if (0 != uiHelper.GetSelectionMode())
            {
                return false;
            }
            return true;
        }
    }

    class ContainsSelectionUpdater : HslCheckableUpdater
    {
        protected override bool OnIsChecked()
        {
            return ToggleSelectionUpdater.IsContainsSelection();
        }
    }

    class IntersectSelectionUpdater : HslCheckableUpdater
    {
        protected override bool OnIsChecked()
        {
            return !ToggleSelectionUpdater.IsContainsSelection();
        }
    }

    class SelectionDlgUpdater : HslUpdater
    {

    }

    class ObjectPropertyDlgUpdater : HslUpdater
    {

    }

    class ObjectPropertyWorkspaceUpdater : HslUpdater
    {

    }

    class ShapePropertyTabUpdater : HslUpdater
    {
        /// <summary>
        /// Holds the tab widget from the latest OnUpdate. Every Set...Visibility helper and
        /// UpdateDataModel index into its children, so they can run only after OnUpdate has
        /// assigned it.
        /// </summary>
        Tab propertyTab;
        protected override void OnUpdate(Widget widget, int flag)
        {
            if (null == widget)
            {
                return;
            }
            propertyTab = widget as Tab;
            if (null == propertyTab)
            {
                return;
            }
            Hsl.HslFrame frame = Hsl.HslApp.Instance.Current;
            if (null == frame)
            {
                return;
            }
            HslAppModule.HslUIHelper uiHelper = frame.GetUIHelper();
            if (null == uiHelper)
            {
                return;
            }

            // The object type is 0 when nothing is selected, the first object's type when exactly
            // one is selected, and -1 for a multiple selection. The text and picture helpers treat
            // -1, like type 5, as a group and ask the UI helper about each member type in turn.
            int iSelectedObjectType = 0;
            int iSelectShapeCount = frame.FrameProxy.GetSelectShapeCount();
            if (iSelectShapeCount == 1)
            {
                iSelectedObjectType = frame.FrameProxy.GetObjectTypeAtFirst();
            }
            else if (iSelectShapeCount > 1)
            {
                iSelectedObjectType = -1;
            }

            // The helpers below run in a fixed order because later ones override the selection set
            // by earlier ones. The drawing helper may select page 5, the chart helper may then
            // move the selection, and the diagram-text helper may finally select page 14 or move
            // off it.
            int iSelectedChartForm = uiHelper.GetSelectedChartForm();

            //绘图
            SetDrawingPropertyTabVisibility(iSelectedObjectType, uiHelper);
            //阴影
            SetEffectTabVisibility(iSelectedObjectType, uiHelper);
            //文本
            SetTextTabVisibility(iSelectedObjectType, iSelectedChartForm, uiHelper);
            //图片
            SetPictureTabVisibility(iSelectedObjectType, uiHelper);
            //大小
            SetSizeTabVisibility(iSelectedObjectType, iSelectedChartForm);
            //图表属性
            SetChartPropertyVisibility(uiHelper, iSelectedChartForm);
            //动态数据模型
            SetDiagramTextVisibility(uiHelper, iSelectedObjectType);
        }
        /// <summary>
        /// Page 0 is collapsed for types 9 and 19 and visible otherwise. Type 19 also selects page
        /// 5, the page that SetSizeTabVisibility controls.
        /// </summary>
        void SetDrawingPropertyTabVisibility(int iSelectedObjectType, HslAppModule.HslUIHelper uiHelper)
        {
            bool bVisible = true;
            int index = -1;
            switch (iSelectedObjectType)
            {
                case 9://连接线
                    bVisible = false;
                    break;
                case 19://手绘墨迹
                    bVisible = false;
                    index = 5;
                    break;
            }
            //绘图
            propertyTab.Children[0].Visibility = bVisible ? Hnc.Controls.AttrType.Visibility.Visible : Hnc.Controls.AttrType.Visibility.Collapsed;
            if (-1 != index)
            {
                propertyTab.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Page 1 is collapsed for types 9 and 19 and visible for every other type.
        /// </summary>
        void SetEffectTabVisibility(int iSelectedObjectType, HslAppModule.HslUIHelper uiHelper)
        {
            bool bVisible = true;
            switch (iSelectedObjectType)
            {
                case 9://连接线
                case 19://手绘墨迹
                    bVisible = false;
                    break;
            }
            //阴影
            propertyTab.Children[1].Visibility = bVisible ? Hnc.Controls.AttrType.Visibility.Visible : Hnc.Controls.AttrType.Visibility.Collapsed;
        }

        /// <summary>
        /// Pages 2 and 3 always share one visibility. Types 2, 3, 6 and 11 show them, types 7 and 8
        /// defer to IsChartTextEnabled, and all other types hide them. For -1 or 5, the switch
        /// result is replaced by whether any of types 2, 3, 11, 6, 7 or 8 is selected.
        /// </summary>
        void SetTextTabVisibility(int iSelectedObjectType, int iSelectedChartForm, HslAppModule.HslUIHelper uiHelper)
        {
            bool bVisible = false;
            switch (iSelectedObjectType)
            {
                case 2://文本框
                case 3://矩形
                case 6://平行四边形
                case 11://其他
                    bVisible = true;
                    break;
                case 7://图表
                case 8://图示
                    bVisible = IsChartTextEnabled(iSelectedChartForm);
                    break;
                default:
                    break;
            }
            if (iSelectedObjectType == -1 || iSelectedObjectType == 5)
            {
                int[] types = new int[] { 2, 3, 11, 6, 7, 8 };
                bVisible = CheckGroupObjectType(types, uiHelper);
            }
            //文本
            propertyTab.Children[2].Visibility = bVisible ? Hnc.Controls.AttrType.Visibility.Visible : Hnc.Controls.AttrType.Visibility.Collapsed;
            //段落
            propertyTab.Children[3].Visibility = bVisible ? Hnc.Controls.AttrType.Visibility.Visible : Hnc.Controls.AttrType.Visibility.Collapsed;
        }

        /// <summary>
        /// Page 4 is shown for types 2, 3, 4, 6 and 11. For -1 or 5 it is shown when any of those
        /// types is selected, and it is hidden otherwise.
        /// </summary>
        void SetPictureTabVisibility(int iSelectedObjectType, HslAppModule.HslUIHelper uiHelper)
        {
            bool bVisible = false;
            switch (iSelectedObjectType)
            {
                case 2://文本框
                case 3://矩形
                case 4://椭圆
                case 6://平行四边形
                case 11://其他
                    bVisible = true;
                    break;
            }
            if (iSelectedObjectType == -1 || iSelectedObjectType == 5)
            {
                int[] types = new int[] { 2, 3, 11, 4, 6 };
                bVisible = CheckGroupObjectType(types, uiHelper);
            }
            //图片
            propertyTab.Children[4].Visibility = bVisible ? Hnc.Controls.AttrType.Visibility.Visible : Hnc.Controls.AttrType.Visibility.Collapsed;
        }

        /// <summary>
        /// Page 5 is visible by default, hidden for type 9, and for types 7 and 8 follows
        /// IsChartSizeEnabled.
        /// </summary>
        void SetSizeTabVisibility(int iSelectedObjectType, int iSelectedChartForm)
        {
            bool bVisible = true;
            switch (iSelectedObjectType)
            {
                case 7://图表
                case 8://图示
                    bVisible = IsChartSizeEnabled(iSelectedChartForm);
                    break;
                case 9://连接线
                    bVisible = false;
                    break;
            }

            //大小
            propertyTab.Children[5].Visibility = bVisible ? Hnc.Controls.AttrType.Visibility.Visible : Hnc.Controls.AttrType.Visibility.Collapsed;
        }

        /// <summary>
        /// Page 14 is shown and selected only for type 9, after which its tree is rebuilt. For any
        /// other type it is collapsed. If it was the selected page, the selection moves to the
        /// lowest-indexed page still visible; if no page is visible, the selection is left
        /// unchanged.
        /// </summary>
        void SetDiagramTextVisibility(HslAppModule.HslUIHelper uiHelper, int iSelectedObjectType)
        {
            Widget widget = propertyTab.Children[14];
            if (iSelectedObjectType == 9)
            {//连接线
                if (widget.Visibility != Hnc.Controls.AttrType.Visibility.Visible)
                {
                    widget.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
                }
                this.propertyTab.Select(14);
                UpdateDataModel(uiHelper, widget);
            }
            else
            {//非连接线
                widget.Visibility = Hnc.Controls.AttrType.Visibility.Collapsed;
                if (propertyTab.SelectedIndex == 14)
                {
                    for (int i = 0; i < propertyTab.Count; ++i)
                    {
                        Widget one = propertyTab.GetAt(i);
                        if (one.Visibility == Hnc.Controls.AttrType.Visibility.Visible)
                        {
                            propertyTab.Select(i);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the IDC_DiagramTextTree inside page 14 from the helper's diagram model set. The
        /// set's 40962 string names the model to select, and its 40961 array lists the models. A
        /// missing, null or empty array leaves the tree cleared, and each early return after the
        /// set is obtained disposes it.
        /// </summary>
        void UpdateDataModel(HslAppModule.HslUIHelper uiHelper, Widget widget)
        {
            if (null == uiHelper)
            {
                return;
            }
            TreeView tree = widget.Find("IDC_DiagramTextTree",true) as TreeView;
            if (null == tree)
            {
                return;
            }
            tree.RemoveAllItem();
            tree.RemoveAllData();
            if(null != tree.Children)
            {
                tree.Children.Clear();
            }
            HncParameterSetModule.HncParameterSet diagramModelSet = uiHelper.GetDiagramModelSet();
            if (null == diagramModelSet)
            {
                return;
            }
            string strDataModelIndex = null;
            if (diagramModelSet.ItemExist(40962))
            {
                strDataModelIndex = diagramModelSet.GetString(40962);
            }
            if (!diagramModelSet.ItemExist(40961))
            {
                diagramModelSet.Dispose();
                diagramModelSet = null;
                return;
            }
            HncParameterSetModule.HncParameterArray array = diagramModelSet.GetItemArray(40961);
            if (null == array)
            {
                diagramModelSet.Dispose();
                diagramModelSet = null;
                return;
            }
            int iCount = array.GetCount();
            if (0 >= iCount)
            {
                diagramModelSet.Dispose();
                diagramModelSet = null;
                return;
            }
            // Events stay locked on the tree, and on each item, while they are being populated,
            // and are unlocked afterwards.
            tree.IsEventLock = true;
            tree.Style = TreeViewItemStyle.CheckBox | TreeViewItemStyle.Root;
            for (int i = 0; i < iCount; ++i)
            {
                TreeViewItem item = new TreeViewItem(HslApp.ControlEngine);
                item.IsEventLock = true;
                item.Width = -2d;
                item.Style = TreeViewItemStyle.CheckBox | TreeViewItemStyle.Root;
                string strModelId = null;
                // Each entry supplies a caption (40963), its own id (40961) and, when 40964 is
                // non-zero and 40965 exists, a hint text. The entry set is kept in Tag because
                // AddChild reads the ids from it.
                HncParameterSetModule.HncParameterSet modelSet = array.GetItemSet(i);
                if (modelSet.ItemExist(40963))
                {
                    item.Caption = modelSet.GetString(40963);
                }
                if (modelSet.ItemExist(40961))
                {
                    strModelId = modelSet.GetString(40961);
                }
                if (modelSet.ItemExist(40964) && modelSet.GetUInt(40964) != 0 && modelSet.ItemExist(40965))
                {
                    item.HintText = modelSet.GetString(40965);
                }
                item.Tag = modelSet;
                item.IsChecked = false;
                // An entry whose parent is already in the tree is nested under it; otherwise it
                // becomes a top-level item. So a parent must come earlier in the array than its
                // children for them to be nested.
                if (!AddChild(tree.Children, item))
                {
                    tree.AddItem(item);
                }
                // The item whose id compares equal, by CompareTo, to the set's selected id string
                // is marked selected. Entries without an id are never selected.
                if (strDataModelIndex != null && strModelId != null && strDataModelIndex.CompareTo(strModelId) == 0)
                {
                    item.IsSelected = true;
                }
                item.IsEventLock = false;
            }
            tree.IsEventLock = false;
            array.Dispose();
            array = null;
            diagramModelSet.Dispose();
            diagramModelSet = null;
        }

        /// <summary>
        /// Searches the items already added, depth first, for the one whose 40961 id equals the new
        /// item's 40962 parent id; the first match at any depth receives the item. Returns false
        /// for a null list, an item without a parameter set or parent id, or when no match is
        /// found.
        /// </summary>
        bool AddChild(List<TreeViewItem> list, TreeViewItem item)
        {
            if (null == list)
            {
                return false;
            }
            HncParameterSetModule.HncParameterSet itemSet = item.Tag as HncParameterSetModule.HncParameterSet;
            if (null == itemSet)
            {
                return false;
            }
            if (!itemSet.ItemExist(40962))
            {
                return false;
            }
            string strParentId = itemSet.GetString(40962);
            foreach (TreeViewItem treeItem in list)
            {
                HncParameterSetModule.HncParameterSet temp = treeItem.Tag as HncParameterSetModule.HncParameterSet;
                if (null != temp
                    && temp.ItemExist(40961)
                    && strParentId.CompareTo(temp.GetString(40961)) == 0
                    )
                {
                    treeItem.AddItem(item, false, false, false);
                    return true;
                }
                if (AddChild(treeItem.Children, item))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Pages 6 to 13 are collapsed first, then at most one of them is shown, chosen by chart
        /// form. For example, form 150 falls in 100–359 and shows page 6, and form 5000 shows page
        /// 9. Forms 9 and 18 show page 8, or page 7 when the helper returns a reporter chart set. A
        /// form with no match leaves index 0 and shows none of these pages.
        /// </summary>
        void SetChartPropertyVisibility(HslAppModule.HslUIHelper uiHelper, int iSelectedChartForm)
        {
            int start = 6;
            int end = 13;
            //首先全部不可见
            for (int i = start; i <= end; ++i)
            {
                propertyTab.Children[i].Visibility = Hnc.Controls.AttrType.Visibility.Collapsed;
            }
            //然后选中哪条可见
            int index = 0;
            switch (iSelectedChartForm)
            {
                case 1:
                    index = 10;
                    break;
                case 13:
                case 22:
                    index = 7;
                    break;
                case 9:
                case 18:
                    index = 8;
                    break;
                default:
                    if (iSelectedChartForm >= 100
                        && iSelectedChartForm < 360)
                    {
                        index = 6;
                    }
                    else if (iSelectedChartForm >= 1000
                        && iSelectedChartForm < 10000)
                    {
                        index = 9;
                    }
                    else if (iSelectedChartForm >= 10000
                        && iSelectedChartForm < 36000)
                    {
                        index = 12;
                    }
                    else if(iSelectedChartForm >= 36000
                        && iSelectedChartForm < 40000)
                    {
                        index=13;
                    }
                    break;
            }
            if (iSelectedChartForm == 9
                || iSelectedChartForm == 18
                )
            {
                HncParameterSetModule.HncParameterSet set = uiHelper.GetChartSet(HslAppModule.ParameterType.PT_MSETREPORTER);
                if (null != set)
                {//有汇报层级
                    index = 7;
                    set.Dispose();
                    set = null;
                }
            }
            if (index != 0)
            {
                propertyTab.Children[index].Visibility = Hnc.Controls.AttrType.Visibility.Visible;
            }
            // If one of pages 6 to 13 was selected, the selection follows to the newly shown page,
            // or goes to page 0 when none was shown. Otherwise the current page is kept unless it
            // is now collapsed, in which case page 0 is selected.
            int selIndex = propertyTab.SelectedIndex;
            if (selIndex >= start && selIndex <= end)
            {
                this.propertyTab.SelectedIndex = index;
            }
            else
            {
                //判断一下是否可见
                if (propertyTab.Children[selIndex].Visibility == Hnc.Controls.AttrType.Visibility.Collapsed)
                {
                    selIndex = 0;
                }
                this.propertyTab.SelectedIndex = selIndex;
            }
        }

        /// <summary>
        /// Accepts a fixed set of small forms, forms 1000–9999 and forms 40000–75699.
        /// IsChartSizeEnabled differs only by rejecting form 1 and the 40000–75699 range; for
        /// example, form 50000 shows the text pages but hides the size page.
        /// </summary>
        bool IsChartTextEnabled(int selectedChartForm)
        {
            if (0 == selectedChartForm
                || 1 == selectedChartForm
                || 4 == selectedChartForm
                || 9 == selectedChartForm
                || 10 == selectedChartForm
                || 13 == selectedChartForm
                || 14 == selectedChartForm
                || 17 == selectedChartForm
                || 18 == selectedChartForm
                || 19 == selectedChartForm
                || 22 == selectedChartForm
                || 23 == selectedChartForm
                || 26 == selectedChartForm
                || 27 == selectedChartForm
                || 2 == selectedChartForm
            )
            {
                return true;
            }
            if (selectedChartForm >= 1000
                && selectedChartForm < 10000)
            {
                return true;
            }
            if (selectedChartForm >= 40000
                && selectedChartForm < 75700)
            {
                return true;
            }
            return false;
        }

        bool IsChartSizeEnabled(int selectedChartForm)
        {
            if (0 == selectedChartForm
                || 4 == selectedChartForm
                || 9 == selectedChartForm
                || 10 == selectedChartForm
                || 13 == selectedChartForm
                || 14 == selectedChartForm
                || 17 == selectedChartForm
                || 18 == selectedChartForm
                || 19 == selectedChartForm
                || 22 == selectedChartForm
                || 23 == selectedChartForm
                || 26 == selectedChartForm
                || 27 == selectedChartForm
                || 2 == selectedChartForm
            )
            {
                return true;
            }
            if (selectedChartForm >= 1000
                && selectedChartForm < 10000)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true at the first type the UI helper reports as selected, and false when none
        /// is, including for an empty array.
        /// </summary>
        bool CheckGroupObjectType(int[] types, HslAppModule.HslUIHelper uiHelper)
        {
            bool bSelected = false;
            for (int i = 0; i < types.Length; ++i)
            {
                bSelected = uiHelper.IsObjectSelected(types[i]);
                if (bSelected)
                {
                    return true;
                }
            }
            return bSelected;
        }
    }

    class ShapeStyleButtonUpdater : HslUpdater
    {
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled())
            {
                return false;
            }
            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
            {
                return false;
            }
            return frame.IsEnabledAction(45439, true);
        }
    }

    /// <summary>
    /// Binds the base colour button updater to the outline colour frame property and adds no other
    /// behaviour.
    /// </summary>
    class OutlineColorUpdater : HslColorButtonUpdater
    {
        public OutlineColorUpdater()
            : base(Hsl.Define.HslDef.HslFrameProperty.HSL_PROPERTY_OUTLINE_COLOR)
        {

        }
    }
}
