/*
 * Builds and refreshes the theme font panel. The panel is a linear layout with an optional
 * user-folder expander followed by a built-in expander, each holding a one-column list of
 * owner-drawn 228 by 58 placeholders. Each update clears every list's selection and has the frame
 * create its font list. It rebuilds the expanders when the font schemes were reloaded or the
 * layout is not registered with the update widget manager, and then selects the font scheme the UI
 * helper reports as current. Right-clicking the user list opens the page-type menu extended with
 * edit and remove entries.
 */
using System;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Panels;
using Hsl.Define;
using HslAppModule;

namespace Hsl.Updater.Format
{
    //======================================================================
    // 主题字体的线性布局的更新器:
    //======================================================================
    internal class ThemeFontLinearUpdater : HslOwnerDrawUpdater
    {
        //
        // 定义列表类型
        //
        private const int m_ColCount = 1;

        //------------------------------------------------------------
        // 构造函数: 
        //------------------------------------------------------------
        public ThemeFontLinearUpdater() : base()
        {
            // These sizes are used for the placeholder image created for every item in
            // RearrangeControl.
            this.ImageWidth = 228;
            this.ImageHeight = 58;
        }
        
        //------------------------------------------------------------
        // OnUpdate: 更新控件。
        //------------------------------------------------------------
        protected override void OnUpdate(Widget widget, int flag)
        {
            if (null == widget)
                return;

            Linear linear = widget as Linear;
            if (null == linear)
                return;

            // 此处需将选中项清空
            foreach (Widget subwidget in linear.Children)
            {
                // Every child must be an Expander for this direct cast, and expanders without a
                // List child are skipped. Clearing happens before the frame check, so it runs even
                // when there is no current frame.
                Expander expander = (Expander)subwidget;
                List list = expander.Child as List;
                if(list != null)
                    list.SelectedIndex = -1;
            }

            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
                return;

            HslUIHelper uihelper = frame.GetUIHelper();
            if (null == uihelper)
                return;

            // CreateFontList runs on every update that reaches this point, whether or not a
            // rebuild follows.
            frame.CreateFontList();

            bool needUpdate = false;
            // When LoadFontSchemes returns true, the manager's ThemeFont entries are cleared and a
            // rebuild is forced. Otherwise the layout is rebuilt only if it is not registered.
            if (uihelper.LoadFontSchemes())
            {
                HslUpdateWidgetManager.Instance.ClearCtrl(HslUpdateWidgetManager.CtrlType.ThemeFont);
                needUpdate = true;
            }
            else
            {
                if (false == HslUpdateWidgetManager.Instance.IsContainCtrl(widget, HslUpdateWidgetManager.CtrlType.ThemeFont))
                    needUpdate = true;
            }
                
            if (needUpdate)
                RearrangeControl(linear);

            // 再设置选中的字体
            int group = -1;
            int index = -1;
            // group is the expander's position (0 for the user group when it exists) and index is
            // the item's position in that list. If the helper reports nothing, the cleared
            // selection stays.
            if (uihelper.GetThemeFontIndex(ref group, ref index))
            {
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
        private void RearrangeControl(Linear linear)
        {
            // 先清除列表
            linear.Clear();
      
            // The layout is cleared before these checks, so a missing frame or helper leaves it
            // empty.
            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
                return;

            HslUIHelper uihelper = frame.GetUIHelper();
            if (null == uihelper)
                return;
            
            int typeCount = uihelper.GetFontSchemeCount((int)HslDef.SourceFolderType.UserFolder);
            int defaultTypeCount = uihelper.GetFontSchemeCount((int)HslDef.SourceFolderType.BaseFolder);

            // 当前分组的索引初始化为0
            int group = 0;
            
            // 添加用户设置的字体类型
            if (typeCount > 0)
            {
                // The user group is added only when the user folder has schemes, and it takes id
                // 0; the built-in group then gets id 1, and otherwise id 0. For example, 2 user
                // and 5 built-in schemes give two expanders with list ids 0 and 1.
                Expander userExpander = new Expander(HslApp.ControlEngine);
                userExpander.Caption = HslApp.StringManager.GetString("IDS_UserDesignFile");
                userExpander.ContainerType = ContainerType.StatusHorzModel;

                List userList = new List(HslApp.ControlEngine, null);
                userList.Id = group.ToString();
                userList.CommandRef = HslApp.CommandManager.GetCommand("ThemeFontList");
                userList.ColCount = (int)m_ColCount;
                userList.Style = ListItemStyle.IconText;
                userList.ExecuteContextMenu += new EventHandler(ThemeFontList_ExecuteContextMenu);
                userList.ContainerType = ContainerType.StatusHorzModel;

                for (int i = 0; i < typeCount; ++i)
                {
                    Data data = new Data(null, null, null);
                    // Items carry no caption. Each placeholder image's Tag records the group, the
                    // item and the layout, and its RequestSource event is routed to
                    // Image_RequestSource.
                    data.Caption = "";
                    data.Image = Hnc.Controls.Image.CreateNullImage(HslApp.ControlEngine, ImageWidth, ImageHeight);
                    data.Image.Tag = new HslOwnerDrawingInfo(group, data, 0, linear);

                    //添加自画注册回调函数
                    data.Image.RequestSource += new System.Windows.RoutedEventHandler(Image_RequestSource);
                    userList.AddItem(data);
                }

                userExpander.Child = userList;
                linear.Add(userExpander);
                ++group;
            }

            // 添加内嵌字体类型
            Expander defaultExpander = new Expander(HslApp.ControlEngine);
            // The built-in group is always added, even with no schemes, so any rebuild that passes
            // the frame checks leaves at least one expander.
            defaultExpander.Caption = HslApp.StringManager.GetString("IDS_DefaultDesignFile");
            defaultExpander.ContainerType = ContainerType.StatusHorzModel;

            List defaultList = new List(HslApp.ControlEngine, null);
            defaultList.Id = group.ToString();
            defaultList.CommandRef = HslApp.CommandManager.GetCommand("ThemeFontList");
            defaultList.ColCount = (int)m_ColCount;
            defaultList.Style = ListItemStyle.IconText;            
            defaultList.ExecuteContextMenu += new EventHandler(ThemeFontList_ExecuteContextMenu);
            defaultList.ContainerType = ContainerType.StatusHorzModel;

            for (int i = 0; i < defaultTypeCount; ++i)
            {
                Data data = new Data(null, null, null);
                data.Caption = "";
                data.Image = Hnc.Controls.Image.CreateNullImage(HslApp.ControlEngine, ImageWidth, ImageHeight);

                data.Image.Tag = new HslOwnerDrawingInfo(group, data, 0, linear);

                //添加自画注册回调函数
                data.Image.RequestSource += new System.Windows.RoutedEventHandler(Image_RequestSource);
                defaultList.AddItem(data);
            }

            defaultExpander.Child = defaultList;
            linear.Add(defaultExpander);
        }

        /// <summary>
        /// Chooses the menu name from the slide type. Layout and master pages share one pair of
        /// menus, and the multi-master variants are used when more than one slide master exists.
        /// Other slide types open nothing.
        /// </summary>
        private void ThemeFontList_ExecuteContextMenu(object sender, EventArgs e)
        {
            Widget widget = sender as Widget;

            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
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
                        strContextMenuName = "IDC_DesignFontMasterPageMenu";
                    else
                        strContextMenuName = "IDC_DesignFontPageMenu";
                    break;
                
                case HslDef.HslSlideType.HslSlideLayout:
                case HslDef.HslSlideType.HslSlideMaster:
                    if (frame.GetSlideMasterCount() > 1)
                        strContextMenuName = "IDC_DesignFontMasterLayoutMenu";
                    else
                        strContextMenuName = "IDC_DesignFontMasterMenu";
                    break;

                case HslDef.HslSlideType.HslSlideNote:
                    strContextMenuName = "IDC_DesignFontNoteMenu";
                    break;
                
                case HslDef.HslSlideType.HslNoteMaster:
                    strContextMenuName = "IDC_DesignFontNoteMasterMenu";
                    break;
                
                case HslDef.HslSlideType.HslHandoutMaster:
                    strContextMenuName = "IDC_DesignFontHandoutMenu";
                    break;

                default:
                    return;
            }

            // Id 0 in a layout with more than one group can only be the user list, because the
            // user group is always first and exists only alongside the built-in one. With no user
            // schemes the built-in list also has id 0, but the layout then holds a single group,
            // so it gets the plain menu.
            if (list.Id == "0")
            {
                Linear linear = list.Parent.Parent as Linear;
                if (null != linear && linear.Count > 1)
                {
                    string strEdit = HslApp.StringManager.GetString("IDS_Edit");
                    string strDel = HslApp.StringManager.GetString("IDS_Remove");

                    // Edit and Remove are added as EditFont and RemoveFont. An entry is left out
                    // when its string resource is null or empty.
                    Hnc.Controls.Views.ContextMenu contextMenu = HslApp.ContextMenuManager.Load(strContextMenuName, false);
                    if (false == string.IsNullOrEmpty(strEdit))
                        contextMenu.Add(strEdit, "EditFont", null);

                    if (false == string.IsNullOrEmpty(strDel))
                        contextMenu.Add(strDel, "RemoveFont", null);

                    HslApp.ContextMenuManager.Open(contextMenu, widget, widget);
                    return;
                }
            }

            HslApp.ContextMenuManager.Open(strContextMenuName, widget, widget, false);
        }
    }
}
