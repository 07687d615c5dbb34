/*
 * Registers context menus by numeric id and, when one of the show-mode menus is about to be shown,
 * rebuilds its navigator submenus. OnInit fills the id-to-name map before the base class sees it.
 * OnModify later receives one of those ids and, for the show-mode ids, fills the SlideNavigator
 * and DocumentNavigator buttons with child buttons built from the current frame's show marker.
 * ButtonScroll then picks Scroll or Fill sizing from the number of children added. After the
 * switch, the SmartSearchPen item is hidden.
 */
using System.Collections.Generic;
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Office.Controls.Manager;

namespace Hsl
{
    #region HslContextMenuManager
    
    /// <summary>
    /// -lang e####Context menu management class.
    /// -lang k####바로가기 메뉴를 관리하는 클래스입니다.
    /// -lang c####是快捷菜单的管理类.
    /// </summary>
    public sealed class HslContextMenuManager : OfficeContextMenuManager
    {
        /// <summary>
        /// Child count at which a navigator submenu switches from Fill to Scroll sizing. The test
        /// is &gt;=, so exactly 15 entries already scroll, while 14 fill.
        /// </summary>
        private const int m_NAVIGATOR_LIST_MAXCOUNT = 15;

        #region 생성/소멸자
        /// <summary>
        /// -lang e####Initializing HslContextMenu manager.
        /// -lang k####HslContextMenu 관리자를 초기화합니다.
        /// -lang c####初始化快捷菜单管理器.
        /// </summary>
        /// <param name="engine"/>
        public HslContextMenuManager(Engine engine)
            : base(engine)
        {   
        }
        #endregion
        
        #region IControlManager 멤버
        /// <summary>
        /// -lang e####Initialize HslContextMenu manager.
        /// -lang k####HslContextMenu 관리자를 초기화합니다.
        /// -lang c####初始化快捷菜单管理器.
        /// </summary>
        protected override void OnInit(IDictionary<int, string> menuMap)
        {
            // A null map is left alone, and the base OnInit is skipped too, since the return comes
            // before the base call.
            if (menuMap == null)
            {
                return;
            }

            // Each id is a dictionary key, so Add fails on a repeated id. The ids here are unique
            // but not contiguous: 1, 13, 14, 36, 62 and 76 through 80 are not assigned in this
            // method.
            menuMap.Add(2, "IDC_ShowPopupPreviewMenu");
            menuMap.Add(3, "IDC_ShowPopupViewerMenu");
            menuMap.Add(4, "IDC_ShowSlidePopupViewerMenu");
            menuMap.Add(5, "IDC_ShowPointerPopupMenu");
            menuMap.Add(6, "IDC_ShowInkPopupMenu");                        
            menuMap.Add(7, "IDC_SlidePageEditMenu");
            menuMap.Add(8, "IDC_SlideNoteEditMenu");
            menuMap.Add(9, "IDC_OutlineMenu");
            menuMap.Add(10, "IDC_SlidePageThumnailMenu");
            menuMap.Add(11, "IDC_SlidePageThumnailDefaultMenu");
            menuMap.Add(12, "IDC_SlidePageThumnailSlideZoneMenu");
            menuMap.Add(15, "IDC_SlideMasterEditMenu");
            menuMap.Add(16, "IDC_SlideMasterThumnailMenu");
            menuMap.Add(17, "IDC_SlideLayoutThumnailMenu");
            menuMap.Add(18, "IDC_SlideMasterViewThumnailDefaultMenu");
            menuMap.Add(19, "IDC_SlideNoteViewMenu");
            menuMap.Add(20, "IDC_NoteMasterViewMenu");
            menuMap.Add(21, "IDC_HandoutMasterViewMenu");            
            menuMap.Add(22, "IDC_ShapeMenu");
            menuMap.Add(23, "IDC_SegmentLineMenu");
            menuMap.Add(24, "IDC_SegmentPointMenu");
            menuMap.Add(25, "IDC_GroupMenu");
            menuMap.Add(26, "IDC_MultiSelectMenu");
            menuMap.Add(27, "IDC_TextObjectMenu");
            menuMap.Add(28, "IDC_MultiTextObjectMenu");
            menuMap.Add(29, "IDC_TextEditMenu");
            menuMap.Add(30, "IDC_PictureMenu");
            menuMap.Add(31, "IDC_AudioMenu");
            menuMap.Add(32, "IDC_VideoMenu");
            menuMap.Add(33, "IDC_TableObjectMenu");
            menuMap.Add(34, "IDC_TableCellMenu");
            menuMap.Add(35, "IDC_LineMenu");
            menuMap.Add(37, "IDC_OleMenu");
            menuMap.Add(38, "IDC_VtChartMenu");
            menuMap.Add(39, "IDC_CommentMenu");
            menuMap.Add(40, "IDC_ObjectPlaceholderMenu");

            // 실행화면설정.
            menuMap.Add(41, "IDC_ShowPopupMenu");
            // Ids 42, 45 and 47 are the multidocument entries that OnModify gives both a document
            // and a page navigator. Ids 41, 44 and 46 get only the page navigator, so renumbering
            // any of them here means changing the case labels in OnModify as well.
            menuMap.Add(42, "IDC_ShowPopupMultidocumentMenu");
            menuMap.Add(43, "IDC_ShowCommentMenu");
            menuMap.Add(44, "IDC_ShowSlidePopupMenu");
            menuMap.Add(45, "IDC_ShowSlidePopupMultidocumentMenu");
            menuMap.Add(46, "IDC_ShowTouchframeSlidePopupMenu");
            menuMap.Add(47, "IDC_ShowTouchframeSlidePopupMultidocumentMenu");
            
            menuMap.Add(48, "IDC_InkMenu");
            menuMap.Add(49, "IDC_ActiveXMenu");
            menuMap.Add(50, "IDC_AnimationAddOnMenu");
            menuMap.Add(51, "IDC_DiagramObjectMenu");
            menuMap.Add(52, "IDC_UserCatalogMenu");

            menuMap.Add(53, "IDC_ChartAreaMenu");
            menuMap.Add(54, "IDC_ChartTitleMenu");
            menuMap.Add(55, "IDC_ChartAxisTitleMenu");
            menuMap.Add(56, "IDC_ChartSeriesMenu");
            menuMap.Add(57, "IDC_ChartLegendMenu");
            menuMap.Add(58, "IDC_ChartAxisMenu");
            menuMap.Add(59, "IDC_ChartDataLabelMenu");
            menuMap.Add(60, "IDC_ChartGridMenu");
            menuMap.Add(61, "IDC_ChartLineMenu");
            menuMap.Add(63, "IDC_ChartPanelMenu");
            menuMap.Add(64, "IDC_ChartFloorMenu");
            menuMap.Add(65, "IDC_ChartSideWallMenu");
            menuMap.Add(66, "IDC_ChartBackWallMenu");
            menuMap.Add(67, "IDC_ChartWallMenu");
            menuMap.Add(68, "IDC_ChartTrendlineMenu");
            menuMap.Add(69, "IDC_ChartTrendlineLabelMenu");
            menuMap.Add(70, "IDC_ChartUpBarMenu");
            menuMap.Add(71, "IDC_ChartDownBarMenu");
            menuMap.Add(72, "IDC_ChartDropLineMenu");
            menuMap.Add(73, "IDC_ChartHiLowLineMenu");
            menuMap.Add(74, "IDC_ChartSeriesLineMenu");
            menuMap.Add(75, "IDC_ChartErrorBarMenu");
            menuMap.Add(81, "IDC_NewOutlineMenu");
            
            // The base class is called after the local entries are added, so it receives the map
            // already filled.
            base.OnInit(menuMap);
        }

        /// <summary>
        /// Receives a menu id from the map built in OnInit. Only the listed show-mode ids get
        /// navigator rebuilding, and those cases do not call base.OnModify, so any base handling
        /// for them is skipped.
        /// </summary>
        protected override void OnModify(Hnc.Controls.Views.ContextMenu menu, int id, ulong style)
        {            
           switch(id)
           {
                // Ids 3, 41, 44 and 46 (IDC_ShowPopupViewerMenu, IDC_ShowPopupMenu,
                // IDC_ShowSlidePopupMenu, IDC_ShowTouchframeSlidePopupMenu) have only a page
                // navigator.
                case 3:
                case 41:
                case 44:
                case 46:                   
                    
                    // If no SlideNavigator item is found, or the item found is not a Button, the
                    // cast yields null and this case changes nothing.
                    Hnc.Controls.Widgets.Button menuItem = menu.Find("SlideNavigator", true) as Hnc.Controls.Widgets.Button;
                    if (menuItem != null)
                    {
                        bool isScroll = false;
                        // Example: a show with 20 page names returns 20, which is at least 15, so
                        // the submenu scrolls; with 8 names it fills.
                        if (InitNavigatorPageList(menuItem) >= m_NAVIGATOR_LIST_MAXCOUNT)
                        {
                            isScroll = true;
                        }
                        ButtonScroll(menuItem, isScroll);
                    }
                    
                    break;

                // The multidocument ids rebuild the document list first and then the page list.
                // Each is sized on its own against the same limit, so one can scroll while the
                // other fills.
                case 42:
                case 45:
                case 47:
                    
                    Hnc.Controls.Widgets.Button nav_Document = menu.Find("DocumentNavigator", true) as Hnc.Controls.Widgets.Button;
                    if (nav_Document != null)
                    {
                        bool isScroll = false;
                        if (InitNavigatorDocumentList(nav_Document) >= m_NAVIGATOR_LIST_MAXCOUNT)
                        {
                            isScroll = true;
                        }
                        ButtonScroll(nav_Document, isScroll);
                    }

                    Hnc.Controls.Widgets.Button nav_Page = menu.Find("SlideNavigator", true) as Hnc.Controls.Widgets.Button;
                    if (nav_Page != null)
                    {
                        bool isScroll = false;
                        if (InitNavigatorPageList(nav_Page) >= m_NAVIGATOR_LIST_MAXCOUNT)
                        {
                            isScroll = true;
                        }
                        ButtonScroll(nav_Page, isScroll);
                    }

                    break;

                default:
                    base.OnModify(menu, id, style);
                    break;
            }

            // Runs for every id once the switch is done. The SmartSearchPen item is hidden when
            // the current frame's framework reports OLE server mode, and again for any non-null
            // menu.
            HslFrame frame = HslApp.Instance.Current;
            if(frame != null)
            {
                if (frame.FrameWindow.Engine.Framework.IsOleServerMode())
                    menu.HideCommandItem("SmartSearchPen", true);
            }

            if (menu != null)
                menu.HideCommandItem("SmartSearchPen", true);
        }

        /// <summary>
        /// Replaces the children of menuItem with one text button per document title and returns
        /// how many it added. Every early return of 0 happens before Clear, so a missing frame,
        /// show marker or title array leaves the previous children in place, while OnModify picks
        /// Fill sizing.
        /// </summary>
        private int InitNavigatorDocumentList(MenuItemBase menuItem)
        {
            if (menuItem == null)
            {
                return 0;
            }

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return 0;
            }

            HslAppModule.HslShowMarker showMarker = frame.GetShowMarker();
            if (showMarker == null)
            {
                return 0;
            }

            string[] arrDocumentTitles = showMarker.GetNavigatorDocumentTitles();
            if (arrDocumentTitles == null)
            {
                return 0;
            }

            // Clearing happens only after all lookups succeed. An empty title array still clears
            // the submenu and returns 0.
            menuItem.Clear();

            int idx = 0;
            Hnc.Controls.Widgets.Button childBtn;
            foreach (string documentTitle in arrDocumentTitles)
            {
                childBtn = new Hnc.Controls.Widgets.Button(HslApp.ControlEngine);
                childBtn.ContainerType = Hnc.Controls.ContainerType.Text;
                childBtn.Caption = documentTitle;
                // Ids are the zero-based position as text, so the third title gets "2". After the
                // loop, idx equals the number of buttons added.
                childBtn.Id = string.Format("{0}", idx++);
                // Document buttons are added under the NavigatorDocList name, while page buttons
                // use NavigatorPageList.
                menuItem.Add(childBtn, "NavigatorDocList");
            }

            return idx;
        }

        /// <summary>
        /// Same steps as InitNavigatorDocumentList, but over the show marker's page-name list. It
        /// returns the number of page buttons, or 0 without clearing when any lookup yields null.
        /// </summary>
        private int InitNavigatorPageList(MenuItemBase menuItem)
        {
            if (menuItem == null)
            {
                return 0;
            }

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return 0;
            }

            HslAppModule.HslShowMarker showMarker = frame.GetShowMarker();
            if (showMarker == null)
            {
                return 0;
            }

            List<string> pageNames = showMarker.GetNavigatorPageNames();
            if (pageNames == null)
            {
                return 0;
            }

            menuItem.Clear();

            int idx = 0;
            Hnc.Controls.Widgets.Button childBtn = null;
            foreach (string page in pageNames)
            {
                childBtn = new Hnc.Controls.Widgets.Button(HslApp.ControlEngine);
                childBtn.ContainerType = Hnc.Controls.ContainerType.Text;
                childBtn.Caption = page;
                childBtn.Id = string.Format("{0}", idx++);
                menuItem.Add(childBtn, "NavigatorPageList");
            }

            return idx;
        }

        /// <param name="button"/>
        /// <param name="isScroll"/>
        private void ButtonScroll(Hnc.Controls.Widgets.Button button, bool isScroll)
        {         
            // Scroll is chosen for lists of m_NAVIGATOR_LIST_MAXCOUNT or more children and Fill
            // otherwise, including the 0 returned when a lookup fails.
            if(isScroll)
            {
                button.SubmenuResizeType = Hnc.Controls.Widgets.ResizeType.Scroll;
            }
            else
            {
                button.SubmenuResizeType = Hnc.Controls.Widgets.ResizeType.Fill;
            }
        }

        #endregion
    }
    #endregion
}
