/*
 * Builds and refreshes the theme colour panel. The panel is a linear layout holding up to three
 * expanders, one each for the current theme group, the user folder and the built-in folder, and
 * each expander wraps a two-column list of colour-scheme previews. Each update first clears every
 * list's selection. It then rebuilds the expanders, but only when the colour schemes were reloaded
 * or the layout is not yet registered with the update widget manager. Next it sets the enclosing
 * scroll's default height once, and finally it selects the scheme that the UI helper reports as
 * current. Right-clicking a list opens a context menu picked from the slide type and the master
 * count, with edit and remove entries added for the user group.
 */
using System;
using Hnc.Controls.Widgets;
using Hnc.Controls.Panels;
using Hnc.Controls;
using Hsl;
using Hsl.Define;
using HslAppModule;
using Hsl.Controls;
using HncParameterSetModule;
using Hsl.Controls.Widget;
using Hnc.Office.Util;

namespace Hsl.Updater.Format
{
    //======================================================================
    // 主题色彩的线性布局的更新器:
    //======================================================================
    internal class ThemeColorLinearUpdater : HslUpdater
    {
        //--------------------------------------------------
        // 变量定义:
        //    m_isDefaultHeight: 第一次调用时设置最大高度\
        //                       以后不在改变，防止对控制 
        //                       大小造成影响
        //--------------------------------------------------
        private bool m_isDefaultHeight = false;
        //------------------------------------------------------------
        // OnUpdate: 更新控件。 
        //          （这是一个重载函数。）
        //------------------------------------------------------------
        
        protected override void OnUpdate(Widget widget, int flag)
        {
            // A null or non-Linear widget is ignored.
            if (null == widget)
                return;

            Linear linear = widget as Linear;
            if (null == linear)
                return;

            //更新前清除选中的列表
            foreach (Widget tempwidget in linear.Children)
            {
                // The direct cast requires every child of the layout to be an Expander. An
                // expander whose child is not a List is skipped. Clearing first means that a
                // rebuild-free update with no current scheme leaves nothing highlighted.
                Expander expander = (Expander)tempwidget;
                List list = expander.Child as List;
                if(list != null)
                    list.SelectedIndex = -1;
            }

            // 先重新组织控件结构
            RearrangeControl(widget);

            // The height is computed from the groups as they stand after the first rebuild. The
            // flag is set even if SetDefaultHeight returned early, so a missed scroll lookup is
            // not retried on later updates.
            if (false == m_isDefaultHeight)
            {
                SetDefaultHeight(widget);
                m_isDefaultHeight = true;
            }
            
            // 再设置选中的配色
            SelectThemeFont(widget);
        }

        //------------------------------------------------------------
        // SetDefaultHeight: 根据是否存放轻量元素设置最大高度
        //                   调用布局改变事件
        //------------------------------------------------------------
        private void SetDefaultHeight(Widget widget)
        {
            // The scroll is looked up by its id, starting from the layout's parent. If it is not
            // found, or the widget is not a Linear, the height is not changed.
            Scroll scroll = widget.Parent.Find("IDC_ThemeColorList", true) as Scroll;
            if (null == scroll)
                return;
            Linear linear = widget as Linear;
            if (null == linear)
                return;
            
            // The shorter height applies only to a single group with exactly LightSizeCount items.
            // One group of 8 items gives 215.4, one group of 10 gives 395, and two or three groups
            // always give 395. A lone group whose child is not a List leaves the height unchanged.
            if (linear.Children.Count == 1)
            {
                foreach (Widget tempwidget in linear.Children)
                {
                    Expander expander = (Expander)tempwidget;
                    List list = expander.Child as List;
                    if (list != null)
                    {
                        if (list.ItemsCount == (int)Enum.LightSizeCount)
                            scroll.DefaultHeight = Enum.DefaultLightSizeHeight;
                        else
                            scroll.DefaultHeight = Enum.DefaultHeight;
                    }
                }
            }
            else 
            {
                scroll.DefaultHeight = Enum.DefaultHeight;   
            }
        }

        //------------------------------------------------------------
        // SelectThemeFont: 在给定分组、给定列表中，选中指定主题的配色。
        // （通常用于列表模式下）
        //------------------------------------------------------------
        private void SelectThemeFont(Widget widget)
        {
            Linear linear = widget as Linear;
            if (null == linear)
                return;

            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
                return;

            HslUIHelper uihelper = frame.GetUIHelper();
            if (null == uihelper)
                return;
            
            // group is the expander's position in the layout and index is the item's position in
            // that list. If the helper reports no current scheme, nothing is selected and the
            // selection cleared in OnUpdate stays cleared.
            int group = -1;
            int index = -1;
            if (uihelper.GetThemeColorIndex(ref group, ref index))
            {
                // Selecting by position relies on the expanders being in the order
                // RearrangeControl added them. A result that is not an Expander ends the method.
                Expander expander = linear.GetAt(group) as Expander;
                if (null == expander)
                    return;
                
                List list = expander.Child as List;
                if (null == list)
                    return;

                list.SelectedIndex = index;
            }

        }
               
        //------------------------------------------------------------
        // RearrangeControl: 重新组织控件的结构。
        //------------------------------------------------------------
        private void RearrangeControl(Widget widget)
        {
            Linear linear = widget as Linear;
            if (null == linear)
                return;

            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
                return;

            HslUIHelper uihelper = frame.GetUIHelper();
            if (null == uihelper)
                return;
                       

            bool needRebuild = false;
            
            // The || short-circuits, so ReloadColorScheme is called only when IsReloadColorScheme
            // returns false. After a reload, the manager's ThemeColor entries are cleared before
            // the lists are rebuilt.
            if(uihelper.IsReloadColorScheme() || uihelper.ReloadColorScheme())
            {
                HslUpdateWidgetManager.Instance.ClearCtrl(HslUpdateWidgetManager.CtrlType.ThemeColor);
                needRebuild = true;
            }
            else if(!HslUpdateWidgetManager.Instance.IsContainCtrl(widget, HslUpdateWidgetManager.CtrlType.ThemeColor))
            {
                needRebuild = true;
            }


            // With no reload and the layout already registered, the existing expanders and lists
            // are kept as they are.
            if(needRebuild == false)
            {
                return;
            }
            
            // All old expanders are removed before the groups are added again.
            linear.Clear();
            
            // groupIndex advances only when a group was actually added, so list ids run 0, 1, 2
            // without gaps. For example, with no current-list schemes but some user schemes, the
            // user list gets id 0 and the built-in list gets id 1. The order current, user,
            // built-in is what SelectThemeFont and IsUserGroup rely on.
            int groupIndex = 0;

            if (AddExpander(linear, (int)HslDef.SourceFolderType.CurrentList, groupIndex))
                groupIndex++;
            
            if (AddExpander(linear, (int)HslDef.SourceFolderType.UserFolder, groupIndex))
                groupIndex++;

            AddExpander(linear, (int)HslDef.SourceFolderType.BaseFolder, groupIndex);
        }

        //------------------------------------------------------------
        // AddExpander: 添加一个包含列表的 Expander。
        //------------------------------------------------------------
        private bool AddExpander(Linear linear, int type, int groupIndex)
        {            
            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
                return false;

            HslUIHelper uihelper = frame.GetUIHelper();
            if (null == uihelper)
                return false;

            // A folder with no schemes adds no expander and returns false, so empty groups never
            // appear.
            int count = uihelper.GetColorSchemeCount(type);
            if (0 == count)
                return false;

            Expander expander = new Expander(HslApp.ControlEngine);
            expander.ContainerType = ContainerType.StatusHorzModel;
            // A type other than these three leaves the caption unset.
            switch(type)
            {
                case (int)HslDef.SourceFolderType.UserFolder:
                    expander.Caption = HslApp.StringManager.GetString("IDS_UserDesignFile");
                    break;
                case (int)HslDef.SourceFolderType.BaseFolder:
                    expander.Caption = HslApp.StringManager.GetString("IDS_DefaultDesignFile");
                    break;
                case (int)HslDef.SourceFolderType.CurrentList:
                    expander.Caption = HslApp.StringManager.GetString("IDS_CurrentThemeGroup");
                    break;
            }

            List list = new List(HslApp.ControlEngine, null);            
            // The id is the group's position in the layout, and IsUserGroup reads it back when the
            // layout holds three groups.
            list.Id = groupIndex.ToString();
            
            // All groups share the same ThemeColorList command.
            list.CommandRef = HslApp.CommandManager.GetCommand("ThemeColorList");
            list.ColCount = (int)Enum.ColCount;
            list.IsFixColCount = true;
            list.Style = ListItemStyle.IconText;
            list.ItemSizeStyle = ItemSizeStyle.Fixed;
            list.ExecuteContextMenu += new EventHandler(ThemeColorList_ExecuteContextMenu);
            list.ContainerType = ContainerType.StatusHorzModel;

            for (int index = 0; index < count; ++index)
            {
                // A scheme whose parameter set is null is skipped, so the later items each move up
                // one place in the list.
                HncParameterSet parameterSet = uihelper.GetColorScheme(type, index);
                if (null == parameterSet)
                    continue;

                // Each parameter set is converted to a ColorScheme. Its name becomes the item
                // caption, and a bitmap built from it becomes the item image.
                Hnc.Controls.Widgets.ColorScheme colorSceme=Hnc.Office.Util.ParameterSetUtil.ToColorScheme(parameterSet);
                
                Data data = new Data(null, null, null);
                data.Caption = colorSceme.Name;
                data.Image = new Hnc.Controls.Image(HslApp.ControlEngine, HslColorSchemeImage.GetBitmap(HslApp.StringManager,colorSceme));

                list.AddItem(data);
            }

            // The expander is added to the layout only after it holds the filled list.
            expander.Child = list;
            linear.Add(expander);
            return true;
        }


        /// <summary>
        /// Picks the context menu name from the kind of page being edited. For slide, master and
        /// layout pages, a different menu is used when there is more than one slide master. Any
        /// other slide type opens no menu.
        /// </summary>
        private void ThemeColorList_ExecuteContextMenu(object sender, EventArgs e)
        {
            Widget widget = sender as Widget;

            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
                return;

            HslUIHelper uihelper = frame.GetUIHelper();
            if (null == uihelper)
                return;

            List list = widget as List;
            if (null == list)
                return;
            
            // 设置当前的上下文菜单名
            string strContextMenuName;
            HslDef.HslSlideType slideType = frame.GetWorkPageSlideType();
            switch (slideType)
            {
                case HslDef.HslSlideType.HslSlidePage:
                    if (frame.GetSlideMasterCount() > 1)
                        strContextMenuName = "IDC_ColorSetMasterPageMenu";
                    else
                        strContextMenuName = "IDC_ColorSetPageMenu";
                    break;                
                
                case HslDef.HslSlideType.HslSlideMaster:
                    if (frame.GetSlideMasterCount() > 1)
                        strContextMenuName = "IDC_ColorSetMasterAllMenu";
                    else
                        strContextMenuName = "IDC_ColorSetMasterMenu";
                    break;   
                
                case HslDef.HslSlideType.HslSlideLayout:
                    if (frame.GetSlideMasterCount() > 1)
                        strContextMenuName = "IDC_ColorSetLayoutAllMenu";
                    else
                        strContextMenuName = "IDC_ColorSetLayoutMenu";
                    break;   
                
                case HslDef.HslSlideType.HslSlideNote:
                    strContextMenuName = "IDC_ColorSetNoteMenu";
                    break;                 
                
                case HslDef.HslSlideType.HslNoteMaster:
                    strContextMenuName = "IDC_ColorSetNoteMasterMenu";
                    break;                 
                
                case HslDef.HslSlideType.HslHandoutMaster:
                    strContextMenuName = "IDC_ColorSetNoteHandoutMenu";
                    break;                 

                default:
                    return;
            }

            
            #region Exchange the context menu if the theme type is user define.
            
            // The list's parent is its expander, and the expander's parent is the layout.
            Linear linear = (list.Parent.Parent) as Linear;
            
            // For a user-folder list, the named menu is loaded and extended with Edit and Remove
            // entries bound to EditColorSet and RemoveColorSet. An entry whose string resource is
            // null or empty is left out.
            if (IsUserGroup(linear, list))
            {
                Hnc.Controls.Views.ContextMenu contextMenu = HslApp.ContextMenuManager.Load(strContextMenuName, false);
                
                string strEdit = HslApp.StringManager.GetString("IDS_Edit");
                if (false == string.IsNullOrEmpty(strEdit))
                {
                    contextMenu.Add(strEdit, "EditColorSet", null);
                }
                
                string strDel = HslApp.StringManager.GetString("IDS_Remove");
                if (false == string.IsNullOrEmpty(strDel))
                {
                    contextMenu.Add(strDel, "RemoveColorSet", null);
                }

                HslApp.ContextMenuManager.Open(contextMenu, widget, widget);
                return;
            }
            #endregion

            // Lists in the other groups open the named menu unchanged.
            HslApp.ContextMenuManager.Open(strContextMenuName, widget, widget, false);
            return; 
        }
        
        /// <summary>
        ///     列表是否是用户Expand中的列表
        /// </summary>
        /// <returns>是返回true，不是返回false</returns>
        private bool IsUserGroup(Linear linear, List list)
        {
            // The user group's position follows from the group order: with 2 groups it is the one
            // whose expander carries the user caption, with 3 groups id 1 (after the current group).
            // With 1 group, or a null argument, it is never the user group.
            if (null != linear && null != list)
            {
                // With two groups the pair can be current and user, current and built-in, or user
                // and built-in. Position alone therefore does not identify the user group, so the
                // expander caption is compared instead.
                if (linear.Count == 2)
                {
                    Expander expander = list.Parent as Expander;
                    if (null != expander && expander.Caption == HslApp.StringManager.GetString("IDS_UserDesignFile"))
                        return true;
                }
                else if (linear.Count == 3)
                {
                    if (list.Id == "1")
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        #region"定义的常量和结构"

        /// <summary>
        /// LightSizeCount and the two heights are used only by SetDefaultHeight. ColCount sets
        /// every list to a fixed two columns.
        /// </summary>
        private struct Enum
        {
            //每行图片数
            public const int ColCount = 2;            
            //轻量图片数
            public const int LightSizeCount = 8;
            //Scroll的默认高度
            public const int DefaultHeight = 395;
            //轻量图片调用的Scroll默认高度
            public const double DefaultLightSizeHeight = 215.4;

        }

        #endregion
    }
}
