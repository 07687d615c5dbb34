/*
 * Adapts a frame window's menu tabs to the current layout mode and to the kind of object selected
 * in the document. The constructor builds two lookup tables. One maps each layout type to its tab
 * ids and the other maps each object tab id to the tab ids it brings along. UpdateToolboxTab shows
 * the tabs for a layout, and UpdateToolboxObjectTab shows the object tabs for a bit mask of object
 * kinds and picks which tab is selected. Entering and leaving preview (layout 7) shares state
 * across calls: the tab selection saved on entry and the automation tabs hidden on entry are
 * restored on exit.
 */
using System;
using System.Collections.Generic;

using Hnc.Controls.Widgets;
using Hnc.Controls.AttrType;

using Hnc.Controls.Views;
using Hnc.Controls.Native;

namespace Hsl
{
    /// <summary>
    /// FrameWindow界面根据文档类型个性化显示
    /// </summary>
    public class HslFrameUI : IDisposable
    {
        #region 变量

        /// <summary>
        /// FrameWindow界面
        /// </summary>
        private Hnc.Controls.Views.FrameWindow m_FrameWindow;
        /// <summary>
        /// 布局模式才上下文菜单上显示页签
        /// </summary>
        private Dictionary<int, List<string>> m_LayoutTabs;
        /// <summary>
        /// 工具箱类型才上下文菜单上显示页签
        /// </summary>
        private Dictionary<string, List<string>> m_ObjectTabs;
        /// <summary>
        /// Automation上下文菜单上显示页签
        /// </summary>
        private Dictionary<MenuItemBase, Visibility> m_AutomationTabs;

        /// <summary>
        /// 记录老的的选择的tab页 [2/28/2012]
        /// </summary>
        private string OldSelectedMenuTabId { get; set; }
        /// <summary>
        /// 记录老的About页 [2/28/2012]
        /// </summary>
        private string OldLastMenuTabId { get; set; }
        /// <summary>
        /// 是否是预览切过来的 [2/28/2012]
        /// </summary>
        private bool IsOldPreview { get; set; }

        #endregion

        #region 构造函数与析构函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="frameWindow">FrameWindow界面</param>
        public HslFrameUI(Hnc.Controls.Views.FrameWindow frameWindow)
        {
            // Both tables are built here, before any Update call can read them; the update methods
            // dereference m_LayoutTabs and m_ObjectTabs without null checks.
            m_FrameWindow = frameWindow;
            InitLayoutTabs();
            InitObjectTabs();
        }

        #endregion

        #region IDisposable 成员
        /// <summary>
        /// 释放
        /// </summary>
        public void Dispose()
        {
            // Delegates to the private overload; a second call returns early because the disposed
            // flag is already set.
            Dispose(true);
        }
        /// <summary>
        /// 释放
        /// </summary>
        /// <param name="disposing">是否要释放</param>
        private void Dispose(bool disposing)
        {
            // Guards against repeated disposal, so the clears below run at most once.
            if(disposed)
                return;

            if(disposing)
            {
                // Dropping the window reference means neither Update method may be called after
                // Dispose, since both dereference m_FrameWindow directly.
                m_FrameWindow = null;

                if(m_LayoutTabs != null)
                {
                    m_LayoutTabs.Clear();
                    m_LayoutTabs = null;
                }
                if(m_ObjectTabs != null)
                {
                    m_ObjectTabs.Clear();
                    m_ObjectTabs = null;
                }
                // m_AutomationTabs is created lazily by HideAutomationTabs, so it may still be
                // null here if preview was never entered.
                if(m_AutomationTabs != null)
                {
                    m_AutomationTabs.Clear();
                    m_AutomationTabs = null;
                }
            }

            disposed = true;
        }
        /// <summary> 
        /// Indicates if class is disposed 
        /// </summary> 
        private bool disposed = false;

        #endregion

        #region 工具箱类型显示
        /// <summary>
        /// 更新工具箱类型
        /// </summary>
        /// <param name="objectType">工具箱类型</param>
        /// <param name="showTabs">显示的页签</param>
        /// <param name="isSelect">是否选择该页签</param>
        public void UpdateToolboxObjectTab(int objectType,int showTabs,bool isSelect)
        {
            // Hides every object tab first, so tabs left over from the previous selection
            // disappear before the new set is shown.
            m_FrameWindow.MenuBar.HideObjectMenuItems();

            //默认显示所有页签
            List<string> showItems = CollectShowObjectTabs(showTabs);
            if (showItems != null)
            {
                // IDC_Shape is handled specially so the shape tab stays in the bar even when the
                // selected objects have no object tab of their own.
                MainMenuItem m_MenuItem = m_FrameWindow.FindMenuItem("IDC_Shape");
                if (m_MenuItem != null)
                {
                    // When ContainsObjectMainMenuItem reports false for the collected list,
                    // IDC_Shape is appended but disabled; otherwise the shape tab stays enabled.
                    // For example, a mask of 0 gives an empty list, and the result is a disabled
                    // shape tab.
                    if (!m_FrameWindow.ContainsObjectMainMenuItem(showItems))
                    {
                        showItems.Add("IDC_Shape");
                        m_MenuItem.IsEnabled = false;
                    }
                    else
                    {
                        m_MenuItem.IsEnabled = true;
                    }
                }
                // Passes false as the second argument, whereas UpdateToolboxTab passes true when
                // it shows layout tabs.
                m_FrameWindow.ShowMenuTabs(showItems.ToArray(), false);
            }

            string menutabId = "";
            string objectTabId = "";
            // Maps the object type to a main tab id and its toolbox id. Types 1 and 2 both map to
            // the chart design tab, and types 3 and 8 both map to the shape tab. Any value not
            // listed, such as 0, leaves both ids empty, and control falls through to selecting
            // LastMenuTabId.
            switch (objectType)
            {
                case 1:
                case 2:
                    menutabId = "IDC_ChartDesign";
                    objectTabId = "IDC_ChartDesignToolBox";
                    //2012.7.3图表背景设计页签特殊处理
                    foreach (MenuItemBase item in m_FrameWindow.MenuBar.Children)
                    {
                        if (item is MainMenuItem)
                        {
                            MainMenuItem main = item as MainMenuItem;
                            // Only the first main menu item whose ToolBoxId is the chart design
                            // toolbox gets restyled. Type 1 gives ChartDesignMenuTab and type 2
                            // gives ChartDesignMenuTab2, and the break below ends only the
                            // foreach, not the switch.
                            if (main.ToolBoxId == "IDC_ChartDesignToolBox")
                            {
                                if (objectType == 1)
                                {
                                    main.ItemStyle = MainMenuItemStyle.ChartDesignMenuTab;
                                }
                                else
                                {
                                    main.ItemStyle = MainMenuItemStyle.ChartDesignMenuTab2;
                                }
                                break;
                            }
                        }
                    }
                    
                    break;
                case 4:
                    menutabId = "IDC_Multimedia";
                    objectTabId = "IDC_MultimediaToolBox";
                    break;
                case 5:
                    menutabId = "IDC_Audio";
                    objectTabId = "IDC_AudioToolBox";
                    break;
                case 6:
                    menutabId = "IDC_TableDesign";
                    objectTabId = "IDC_TableDesignToolBox";
                    break;
                case 7:
                    menutabId = "IDC_Picture";
                    objectTabId = "IDC_PictureToolBox";
                    break;
                case 3:
                case 8:
                    menutabId = "IDC_Shape";
                    objectTabId = "IDC_ShapeToolBox";
                    break;
                case 9:
                    menutabId = "IDC_Diagram";
                    objectTabId = "IDC_DiagramToolBox";
                    break;
            }

            if (!string.IsNullOrEmpty(menutabId))
            {
                // With isSelect the object's tab is selected outright; without it, the current
                // selection is kept or re-resolved as traced below.
                if (isSelect)
                {
                    m_FrameWindow.SelectMenuTab(menutabId, true, false);
                }
                else
                {
                    //2012.8.17从文件，编辑等选项卡中选择时，若点击中工具箱中的对象页签后需单击到工具箱之后
                    //才能显示工具箱中的对象页签
                    //此处强制修改
                    MainMenuItem mi = m_FrameWindow.FindMenuItem(m_FrameWindow.SelectedMenuTabId);
                    // A null result means the selected tab id names no main menu item, so the last
                    // remembered tab is used instead.
                    if(mi !=null)
                    {
                        // The three styles checked here are the ones an object toolbox tab can
                        // carry, including both chart design variants set in the switch above.
                        if (mi.ItemStyle == MainMenuItemStyle.ToolboxMenuTab || mi.ItemStyle == MainMenuItemStyle.ChartDesignMenuTab
                            || mi.ItemStyle == MainMenuItemStyle.ChartDesignMenuTab2)
                        {
                            // The current tab already belongs to this object's toolbox, so the
                            // object tab is reselected to refresh it.
                            if(mi.ToolBoxId == objectTabId)
                            {
                                m_FrameWindow.SelectMenuTab(menutabId, true, false);
                            }
                            else
                            {
                                // The current tab is a toolbox tab of a different object, so
                                // selection is made by style rather than by id.
                                m_FrameWindow.SelectMenuTab(mi.ItemStyle, true);
                            }
                        }
                        else
                        {
                            // The current tab is an ordinary tab such as File or Edit, so the last
                            // remembered tab is reselected and the user's tab is left in place.
                            m_FrameWindow.SelectMenuTab(m_FrameWindow.LastMenuTabId, true, false);
                        }
                    }
                    else
                    {
                        m_FrameWindow.SelectMenuTab(m_FrameWindow.LastMenuTabId, true, false);
                    }
                }
            }
            else
            {
                // No object type matched, so the window falls back to the last remembered tab.
                m_FrameWindow.SelectMenuTab(m_FrameWindow.LastMenuTabId, true, false);
            }
        }

        #endregion

        #region 布局方式显示
        /// <summary>
        /// 更新布局方式
        /// </summary>
        /// <param name="layoutType">布局类型</param>
        /// <param name="oldLayoutType">布局类型</param>
        /// <param name="isChangedTheme">是否只切换主题</param>
        public void UpdateToolboxTab(int layoutType,int oldLayoutType,bool isChangedTheme = false)
        {
            // A theme change disables the shape tab before the layout tabs are reapplied; the
            // IDC_Shape handling further down may enable it again.
            if(isChangedTheme)//切换主题时要变插入选项卡中的形状按钮为不可用
            {
                //插入选项卡中的形状
                MainMenuItem mesert = m_FrameWindow.FindMenuItem("IDC_Shape");
                mesert.IsEnabled = false;
            }
            //预览选项卡
            if (layoutType == 7)
            {
                // Preview hides the quick toolbar and collapses automation tabs; every other
                // layout shows the toolbar and restores whatever preview collapsed.
                m_FrameWindow.ShowToolBarPanel(false);//隐藏快速工具箱

                HideAutomationTabs();//隐藏SemanticRoleService在FrameUI中添加的页签
            }
            else
            {
                m_FrameWindow.ShowToolBarPanel(true);

                RestoreAutomationTabs();//重新显示SemanticRoleService在FrameUI中添加的页签
            }

            List<string> tabs = new List<string>();
            // Keys 1 to 8 are all present, so only a layout type outside that range skips showing
            // tabs.
            if (m_LayoutTabs.TryGetValue(layoutType, out tabs))
            {
                // Works on a copy so that appending IDC_Shape below never changes the cached list
                // stored in m_LayoutTabs.
                List<string> showTabs = new List<string>(tabs);

                // The selected and last tab ids are saved before ShowMenuTabs and the Home
                // selection below change them, so leaving preview can return to the tab the user
                // had open.
                if(layoutType == 7)
                {
                    //记录老的选项页 [2/28/2012]
                    OldSelectedMenuTabId = m_FrameWindow.SelectedMenuTabId;
                    OldLastMenuTabId = m_FrameWindow.LastMenuTabId;
                    IsOldPreview = true;
                }
                else
                {
                    MainMenuItem m_MenuItem = m_FrameWindow.FindMenuItem("IDC_Shape");
                    //非预览状态要都要有插入的选项卡
                    //因为选择对象时要显示插入选项卡中的按钮
                    if (m_MenuItem != null)
                    {
                        // Same rule as in UpdateToolboxObjectTab: without an object tab in the
                        // list, IDC_Shape is added but disabled.
                        if (!m_FrameWindow.ContainsObjectMainMenuItem(showTabs))//添加工具箱类型页签
                        {
                            showTabs.Add("IDC_Shape");
                            m_MenuItem.IsEnabled = false;
                        }
                        else
                        {
                            m_MenuItem.IsEnabled = true;
                        }
                    }
                }

                m_FrameWindow.ShowMenuTabs(showTabs.ToArray(), true);
            }

            //默认显示对应的布局类型选项卡
            if(layoutType == 4 || layoutType == 5 
                || layoutType == 6 || layoutType == 7)
            {
                m_FrameWindow.LastMenuTabId = string.Empty;
                m_FrameWindow.SelectMenuTab(MainMenuItemStyle.Home, true);
            }
            else
            {
                #region 选择预览选项页 [2/28/2012]
                // IsOldPreview is cleared only by a layout outside 4 to 7. For example, going 1 to
                // 7 to 4 to 1 still restores the tabs saved when preview was entered.
                if (IsOldPreview)
                {
                    IsOldPreview = false;
                    // Each saved id is applied only when non-empty, so a preview entered with no
                    // selection does not overwrite the window's current values.
                    if(!string.IsNullOrEmpty(OldLastMenuTabId))
                    {
                        m_FrameWindow.LastMenuTabId = OldLastMenuTabId;
                    }
                    if (!string.IsNullOrEmpty(OldSelectedMenuTabId))
                    {
                        m_FrameWindow.SelectMenuTab(OldSelectedMenuTabId, true, false);
                    }
                }
                else
                {
                    // With no pending preview state, the last remembered tab is reselected.
                    m_FrameWindow.SelectMenuTab(m_FrameWindow.LastMenuTabId, true, false);
                } 
                #endregion
            }
        }
        #endregion

        #region 私有函数
        /// <summary>
        /// 初始化各布局类型显示的选项卡
        /// </summary>
        private void InitLayoutTabs()
        {
            // One entry per layout type from 1 to 8. Dictionary.Add throws on a repeated key, so
            // each type must appear exactly once.
            m_LayoutTabs = new Dictionary<int, List<string>>();
            m_LayoutTabs.Add(1, GetLayoutTab(1));
            m_LayoutTabs.Add(8, GetLayoutTab(8));
            m_LayoutTabs.Add(2, GetLayoutTab(2));
            m_LayoutTabs.Add(4, GetLayoutTab(4));
            m_LayoutTabs.Add(6, GetLayoutTab(6));
            m_LayoutTabs.Add(5, GetLayoutTab(5));
            m_LayoutTabs.Add(3, GetLayoutTab(3));
            m_LayoutTabs.Add(7, GetLayoutTab(7));
        }
        /// <summary>
        /// 初始化各工具箱类型显示的选项卡
        /// </summary>
        private void InitObjectTabs()
        {
            // Keys are main tab ids, and each value lists every tab shown with that object kind.
            // IDC_Picture appears in the multimedia, audio and picture lists.
            // CollectShowObjectTabs looks up each of these keys by name.
            m_ObjectTabs = new Dictionary<string, List<string>>();
            List<string> chart = new List<string>();
            chart.Add("IDC_ChartDesign");
            chart.Add("IDC_ChartFormat");
            m_ObjectTabs.Add("IDC_ChartDesign",chart);
            List<string> multiMedia = new List<string>();
            multiMedia.Add("IDC_Multimedia");
            multiMedia.Add("IDC_Picture");
            m_ObjectTabs.Add("IDC_Multimedia", multiMedia);
            List<string> audio = new List<string>();
            audio.Add("IDC_Audio");
            audio.Add("IDC_Picture");
            m_ObjectTabs.Add("IDC_Audio", audio);
            List<string> table = new List<string>();
            table.Add("IDC_TableDesign");
            table.Add("IDC_TableLayout");
            m_ObjectTabs.Add("IDC_TableDesign", table);
            List<string> image = new List<string>();
            image.Add("IDC_Picture");
            m_ObjectTabs.Add("IDC_Picture", image);
            List<string> shape = new List<string>();
            shape.Add("IDC_Shape");
            m_ObjectTabs.Add("IDC_Shape", shape);
            List<string> smartart = new List<string>();
            smartart.Add("IDC_Diagram");
            m_ObjectTabs.Add("IDC_Diagram", smartart);
        }
        /// <summary>
        /// 获取该布局类型要显示的选项卡
        /// </summary>
        /// <param name="layoutType">布局类型</param>
        /// <returns>要显示的选项卡</returns>
        private List<string> GetLayoutTab(int layoutType)
        {
            // Returns a new list on each call, and an unlisted layout type yields an empty list.
            List<string> tabs = new List<string>();
            switch (layoutType)
            {
                // Types 1, 2 and 8 share the fullest set, including animation, transition and the
                // memo tab. Type 3 lacks animation, transition and memo.
                case 1:
                case 2:
                case 8:
                    tabs.Add("IDC_File");
                    tabs.Add("IDC_Edit");
                    tabs.Add("IDC_View");
                    tabs.Add("IDC_Insert");
                    tabs.Add("IDC_Format");
                    tabs.Add("IDC_Animation");
                    tabs.Add("IDC_Transition");
                    tabs.Add("IDC_ViewSlideShow");
                    tabs.Add("IDC_Tool");
                    tabs.Add("IDC_Memo");
                    break;
                // The master views (4, 6, 5) each put their own master tab first and drop the
                // slide-show tab.
                case 4:
                    tabs.Add("IDC_SlideMaster");
                    tabs.Add("IDC_File");
                    tabs.Add("IDC_Edit");
                    tabs.Add("IDC_View");
                    tabs.Add("IDC_Insert");
                    tabs.Add("IDC_Format");
                    tabs.Add("IDC_Animation");
                    tabs.Add("IDC_Tool");
                    break;
                case 6:
                    tabs.Add("IDC_NoteMaster");
                    tabs.Add("IDC_File");
                    tabs.Add("IDC_Edit");
                    tabs.Add("IDC_View");
                    tabs.Add("IDC_Insert");
                    tabs.Add("IDC_Format");
                    tabs.Add("IDC_Tool");
                    break;
                case 5:
                    tabs.Add("IDC_HandoutMaster");
                    tabs.Add("IDC_File");
                    tabs.Add("IDC_Edit");
                    tabs.Add("IDC_View");
                    tabs.Add("IDC_Insert");
                    tabs.Add("IDC_Format");
                    tabs.Add("IDC_Tool");
                    break;
                case 3:
                    tabs.Add("IDC_File");
                    tabs.Add("IDC_Edit");
                    tabs.Add("IDC_View");
                    tabs.Add("IDC_Insert");
                    tabs.Add("IDC_Format");
                    tabs.Add("IDC_ViewSlideShow");
                    tabs.Add("IDC_Tool");
                    break;
                // Preview shows only its own tab.
                case 7:
                    tabs.Add("IDC_Preview");
                    break;
            }

            return tabs;
        }
        /// <summary>
        /// 获取该布局类型要显示的选项卡
        /// </summary>
        /// <param name="layoutType">布局类型</param>
        /// <returns>要显示的选项卡</returns>
        private string GetLayoutDefaultTab(int layoutType)
        {
            // Maps a layout type to a single tab id: normal layouts to IDC_Edit, the master views
            // to their master tab and preview to IDC_Preview.
            switch (layoutType)
            {
                case 1:                    
                case 2:                    
                case 3:
                case 8:
                    return "IDC_Edit";
                case 4:
                    return "IDC_SlideMaster";
                case 6:
                    return "IDC_NoteMaster";
                case 5:
                    return "IDC_HandoutMaster";
                case 7:
                    return "IDC_Preview";
                // Any unlisted layout type yields an empty string.
                default:
                    return "";
            }
        }
        /// <summary>
        /// 收集工具箱类型显示的选项卡
        /// </summary>
        /// <param name="showTabs">工具箱类型</param>
        /// <returns>要显示的选项卡</returns>
        private List<string> CollectShowObjectTabs(int showTabs)
        {
            // Builds the tab list from bit flags in a fixed order: shape, chart background, chart,
            // multimedia, audio, table, picture, then diagram. Only bits 1, 2, 8, 16, 32, 64, 128
            // and 256 are tested. Duplicates are kept; for example, 8|64 = 72 yields
            // IDC_Multimedia, IDC_Picture, IDC_Picture.
            List<string> tabs = new List<string>();

            //形状显示
            if ((showTabs & 128) != 0)
            {
                List<string> shapeTabs;
                // The lookups on m_ObjectTabs in this method use only keys added in
                // InitObjectTabs, which the constructor calls.
                m_ObjectTabs.TryGetValue("IDC_Shape", out shapeTabs);
                foreach (string tab in shapeTabs)
                {
                    tabs.Add(tab);
                }
            }

            //默认选项卡类型，显示图表背景页签
            if ((showTabs & 1) != 0)
            {
                // Bit 1 adds only the chart design tab, while bit 2 adds chart design and chart
                // format. A mask of 3 therefore lists IDC_ChartDesign twice.
                tabs.Add("IDC_ChartDesign");
            }

            //图表显示
            if ((showTabs & 2) != 0)
            {
                List<string> chartTabs;
                m_ObjectTabs.TryGetValue("IDC_ChartDesign", out chartTabs);
                foreach (string tab in chartTabs)
                {
                    tabs.Add(tab);
                }
            }
            //多媒体显示
            if ((showTabs & 8) != 0)
            {
                List<string> multiMediaTabs;
                m_ObjectTabs.TryGetValue("IDC_Multimedia", out multiMediaTabs);
                foreach (string tab in multiMediaTabs)
                {
                    tabs.Add(tab);
                }
            }
            //音频显示
            if ((showTabs & 16) != 0)
            {
                List<string> audioTabs;
                m_ObjectTabs.TryGetValue("IDC_Audio", out audioTabs);
                foreach (string tab in audioTabs)
                {
                    tabs.Add(tab);
                }
            }
            //表格显示
            if ((showTabs & 32) != 0)
            {
                List<string> tableTabs;
                m_ObjectTabs.TryGetValue("IDC_TableDesign", out tableTabs);
                foreach (string tab in tableTabs)
                {
                    tabs.Add(tab);
                }
            }
            //图片显示
            if ((showTabs & 64) != 0)
            {
                List<string> imageTabs;
                m_ObjectTabs.TryGetValue("IDC_Picture", out imageTabs);
                foreach (string tab in imageTabs)
                {
                    tabs.Add(tab);
                }
            }
            //SmartArt显示
            if ((showTabs & 256) != 0)
            {
                List<string> diagramTabs;
                m_ObjectTabs.TryGetValue("IDC_Diagram", out diagramTabs);
                foreach (string tab in diagramTabs)
                {
                    tabs.Add(tab);
                }
            }

            
            // The result is a new list, so callers may append to it freely.
            return tabs;
        }

        #region 上下文菜单显示
        /// <summary>
        /// 显示Automation上下文菜单页签
        /// </summary>
        private void RestoreAutomationTabs()
        {
            // Nothing to restore when preview has never been entered.
            if (m_AutomationTabs == null)
            {
                return;
            }
            if (m_AutomationTabs.Count > 0)
            {
                foreach (KeyValuePair<MenuItemBase, Visibility> item in m_AutomationTabs)
                {
                    // Puts back the visibility each item had when HideAutomationTabs first
                    // recorded it.
                    item.Key.Visibility = item.Value;
                }
                // Emptied after restoring, so the next preview records fresh visibility values.
                m_AutomationTabs.Clear();
            }
        }
        /// <summary>
        /// 隐藏Automation上下文菜单页签
        /// </summary>
        private void HideAutomationTabs()
        {
            // Created on the first preview and reused afterwards; RestoreAutomationTabs only
            // clears it.
            if (m_AutomationTabs == null)
            {
                m_AutomationTabs = new Dictionary<MenuItemBase, Visibility>();
            }

            foreach (MenuItemBase item in m_FrameWindow.MenuBar.MenuItems)
            {
                // Only items carrying AutomationInfo are collapsed. The ContainsKey check keeps
                // the first recorded visibility, so a second hide without a restore does not
                // overwrite it with Collapsed.
                if (item.AutomationInfo != null && !m_AutomationTabs.ContainsKey(item))
                {
                    m_AutomationTabs.Add(item, item.Visibility);
                    // Visibility is recorded before collapsing, so RestoreAutomationTabs can
                    // return each item to its earlier state.
                    item.Visibility = Visibility.Collapsed;
                }
            }
        }
        #endregion
        #endregion
    }
}
