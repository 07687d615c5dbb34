/*
 * Sets up the presentation app's frame engine and its UI wiring. The constructor installs the
 * command factory, one HslCommandManager shared as app command manager and DRM manager, and an
 * Office dialog control engine with its context menu, recent and space config managers. Init runs
 * after construction: it calls base.Init first, then registers custom UX XML control loaders, view
 * event handlers keyed by control id and event name, and skin, culture and UX XML change
 * listeners. Most view handlers are static and read the active frame from HslApp.Instance.Current,
 * then pick a context menu id from the slide type, slide master count or selected object type. The
 * three change listeners walk every open frame and pass the change to each one.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Frame;
using Hnc.Frame.Loader;
using Hnc.Office.Controls;
using Hnc.Office.Controls.Widgets;
using Hnc.Office.Controls.Manager;
using Hnc.Office.Dlg;
using Hsl.Define;
using Hsl.Loader;
using Hsl.Updater;
using AttrType = Hnc.Controls.AttrType;

namespace Hsl
{
    public partial class HslFrameEngine : FrameEngine
    {
        /// <summary>
        /// Passes false to the FrameEngine base constructor. The same HslCommandManager instance is
        /// assigned to both AppCommandManager and AppDRMManager, so command handling and DRM
        /// handling share one object.
        /// </summary>
        public HslFrameEngine() : base(false)
        {
            CommandManager.CommandFactory = new HslCommandFactory();
            HslCommandManager hslCommandManager = new HslCommandManager();
            CommandManager.AppCommandManager = hslCommandManager;
            CommandManager.AppDRMManager = hslCommandManager;
            ControlEngine = new OfficeDlgControlEngine(new HslOfficeFramework());
            // The context menu manager is built after ControlEngine because it takes the engine as
            // its argument; the recent and space config managers are attached to the same engine.
            ControlEngine.ContextMenuManager = new HslContextMenuManager(ControlEngine);
            ControlEngine.RecentManager = new HslRecentManager();
            (ControlEngine as OfficeControlEngine).HncSpaceConfigManager = new HslSpaceConfigManager();
        }

        /// <summary>
        /// Returns a new HslFrameEngine, so the constructor's setup of command factory, command
        /// manager and control engine runs again for the created instance.
        /// </summary>
        public override FrameEngine Create()
        {
            return new HslFrameEngine();
        }

        public override bool Init(string productName, string versionName, string appName, string uxXmlName = null, string skinName = null, string cultureName = null, string helpMainUrl = null)
        {
            // Base initialization runs first with every argument passed through unchanged, and the
            // registrations below follow it.
            base.Init(productName, versionName, appName, uxXmlName, skinName, cultureName, helpMainUrl);

            #region UxXmlLoader의 각 NodeType에 해당하는 로더를 등록한다.
            // Each call maps a Control node name in the UX XML to a loader that is given this
            // engine. The names are matched as strings, so they must equal the node names used in
            // the UX XML.
            UxXmlLoader.Register(UxXmlLoader.NodeType.Control, "HslPreviewThemeFontWidget", new HslPreviewThemeFontWidgetLoader(this));
            UxXmlLoader.Register(UxXmlLoader.NodeType.Control, "HslPreviewThemeColorSchemeWidget", new HslPreviewThemeColorSchemeWidgetLoader(this));
            UxXmlLoader.Register(UxXmlLoader.NodeType.Control, "HslPreviewStampImage", new HslPreviewStampImageLoader(this));
            UxXmlLoader.Register(UxXmlLoader.NodeType.Control, "HslPreviewHyperlinkSlide", new HslPreviewHyperlinkSlideLoader(this));
            UxXmlLoader.Register(UxXmlLoader.NodeType.Control, "HslPreviewAudioWave", new HslPreviewAudioWaveLoader(this));
            UxXmlLoader.Register(UxXmlLoader.NodeType.Control, "HslPreviewAlbum", new HslPreviewAlbumLoader(this));
            UxXmlLoader.Register(UxXmlLoader.NodeType.Control, "HslPreviewHeaderFooter", new HslPreviewHeaderFooterLoader(this));
            UxXmlLoader.Register(UxXmlLoader.NodeType.Control, "HslPreviewFontPage", new HslPreviewFontPageLoader(this));
            UxXmlLoader.Register(UxXmlLoader.NodeType.Control, "HslPreviewThemeShow", new HslPreviewThemeShowLoader(this));          
            UxXmlLoader.Register(UxXmlLoader.NodeType.Control, "HslAnimationTimelineList", new HslAnimationTimelineListLoader(this));
            UxXmlLoader.Register(UxXmlLoader.NodeType.Control, "HslAnimationTimelineRuler", new HslAnimationTimelineRulerLoader(this));
            UxXmlLoader.Register(UxXmlLoader.NodeType.Control, "HslTimeLineContextButton", new HslTimeLineContextButtonLoader(this));
            UxXmlLoader.Register(UxXmlLoader.NodeType.Control, "HslTimeLineLeftScrollButton", new HslTimeLineLeftScrollButtonLoader(this));
            UxXmlLoader.Register(UxXmlLoader.NodeType.Control, "HslTimeLineRightScrollButton", new HslTimeLineRightScrollButtonLoader(this));            
            UxXmlLoader.Register(UxXmlLoader.NodeType.Control, "HslMemoTreeViewCtrl", new HslMemoTreeViewCtrlLoader(this));           
            // The workspace item factory and the context menu factory are registered after the
            // control loaders; ContextMenuFactory receives the same ControlEngine the constructor
            // created.
            UxXmlLoader.RegisterWorkspaceItemFactory(new Controls.HslWorkspaceItemFactory());
            ControlEngine.ContextMenuManager.RegisterFactory(new ContextMenuFactory(ControlEngine));

            // Hands this engine to LoaderRegister once all loaders above are in place.
            LoaderRegister.Register(this);
            #endregion

            #region 이벤트 핸들러를 등록한다.
            // Handlers are bound by control id plus event name; the clipboard workspace gets a
            // paired Initialized and Uninitialized handler.
            FrameManager.RegisterEventHandler("IDC_Clipboard", "Initialized", new ViewEventHandler(clipboard_Initialized));
            FrameManager.RegisterEventHandler("IDC_Clipboard", "Uninitialized", new ViewEventHandler(clipboard_Uninitialized));

            // Only the dictionary workspace id reacts to visibility changes here; the handler
            // fills its search box from the current text selection.
            FrameManager.RegisterEventHandler("IDC_WORKSPACE_Dic", "VisibilityChanged", new ViewEventHandler(item_VisibilityChanged));

            // All four layout gallery ids share one handler, which opens the same change layout
            // menu.
            FrameManager.RegisterEventHandler("IDC_LayoutBody", "ExecuteContextMenu", new ViewEventHandler(ChangeLayout_ExecuteContextMenu));
            FrameManager.RegisterEventHandler("IDC_LayoutContents", "ExecuteContextMenu", new ViewEventHandler(ChangeLayout_ExecuteContextMenu));
            FrameManager.RegisterEventHandler("IDC_LayoutBodyContents", "ExecuteContextMenu", new ViewEventHandler(ChangeLayout_ExecuteContextMenu));
            FrameManager.RegisterEventHandler("IDC_LayoutEtc", "ExecuteContextMenu", new ViewEventHandler(ChangeLayout_ExecuteContextMenu));

            // The background list and the theme gallery get separate handlers because each picks
            // its menu from the slide type in its own way.
            FrameManager.RegisterEventHandler("IDC_ThemebackgroundList", "ExecuteContextMenu", new ViewEventHandler(ChangeBackGround_ExecuteContextMenu));
            FrameManager.RegisterEventHandler("IDC_ThemeToolBoxGallery", "ExecuteContextMenu", new ViewEventHandler(ChangeTheme_ExecuteContextMenu));

            // The toolbox gallery handler passes the widget from the event data as the menu's
            // second widget, while the four style group ids (IDC_General, IDC_Bright, IDC_Normal,
            // IDC_Dark) pass the sender for both widgets.
            FrameManager.RegisterEventHandler("IDC_TableStyleToolBoxGallery", "ExecuteContextMenu", new ViewEventHandler(ChangeTableStyleToolBox_ExecuteContextMenu));
            FrameManager.RegisterEventHandler("IDC_General", "ExecuteContextMenu", new ViewEventHandler(ChangeTableStyle_ExecuteContextMenu));
            FrameManager.RegisterEventHandler("IDC_Bright", "ExecuteContextMenu", new ViewEventHandler(ChangeTableStyle_ExecuteContextMenu));
            FrameManager.RegisterEventHandler("IDC_Normal", "ExecuteContextMenu", new ViewEventHandler(ChangeTableStyle_ExecuteContextMenu));
            FrameManager.RegisterEventHandler("IDC_Dark", "ExecuteContextMenu", new ViewEventHandler(ChangeTableStyle_ExecuteContextMenu));

            // The insert shape and shape style galleries likewise pass the first AddedDatas entry
            // as the second widget.
            FrameManager.RegisterEventHandler("IDC_InsertShapeToolBoxGallery", "ExecuteContextMenu", new ViewEventHandler(InsertShapeToolBoxGallery_ExecuteContextMenu));
            FrameManager.RegisterEventHandler("IDC_ShapeStyleToolBoxGallery", "ExecuteContextMenu", new ViewEventHandler(ChangeShapeStyle_ExecuteContextMenu));

            FrameManager.RegisterEventHandler("IDC_User", "ExecuteContextMenu", new ViewEventHandler(FillOverlay_ExecuteContextMenu));

            // Refreshes font data each time the font name drop down opens rather than once at
            // startup.
            FrameManager.RegisterEventHandler("IDC_FontNameCombo", "DropDownOpened", new ViewEventHandler(FontNameCombo_DropDownOpened));

            // Opening the animation option submenu stops any running preview show of the current
            // frame.
            FrameManager.RegisterEventHandler("IDC_AnimationOptionButton", "SubmenuOpend", new ViewEventHandler(AnimationOptionButton_SubmenuOpend));
            #endregion

            #region 스킨, 컬쳐, UxXml의 변경 이벤트를 등록한다.
            // These three listeners are instance methods, unlike the view handlers, and each loops
            // over all open frames.
            FrameManager.SkinChanged += new EventHandler(FrameManager_SkinChanged);
            FrameManager.CultureChanged += new EventHandler(FrameManager_CultureChanged);
            FrameManager.UxXmlChanged += new EventHandler(FrameManager_UxXmlChanged);
            #endregion

            // With the DisableOnlineService option set, TranslateButton and WebVideo get
            // SetIsCustom false; OfficeTalkWorkspace gets it whatever the option says.
            if (ControlEngine.Framework.IsOption("DisableOnlineService"))
            {
                CommandManager.SetIsCustom("TranslateButton", false);
                CommandManager.SetIsCustom("WebVideo", false);
            }
            CommandManager.SetIsCustom("OfficeTalkWorkspace", false);

            // Returns true in every case.
            return true;
        }

        /// <summary>
        /// Does nothing when there is no current frame or the frame has no ShowManager.
        /// </summary>
        static void AnimationOptionButton_SubmenuOpend(object sender, EventArgs eventArgs)
        {
            HslFrame hslFrame = HslApp.Instance.Current;
            if (hslFrame == null)
            {
                return;
            }
            if (hslFrame.ShowManager != null)
            {
                hslFrame.ShowManager.StopPreviewShow();
            }
        }

        /// <summary>
        /// Refreshes the font list just before the drop down shows. The current frame's font info
        /// is given to the shared FontListInfoManager, Init is called on it, and only then does the
        /// combo run CreateCategories, so the categories are built after the manager holds the new
        /// info. Without a current frame nothing is refreshed.
        /// </summary>
        static void FontNameCombo_DropDownOpened(object sender, EventArgs eventArgs)
        {
            FontNameCombo fontNameCombo = sender as FontNameCombo;
            HslFrame hslFrame = HslApp.Instance.Current;
            if (hslFrame == null)
            {
                return;
            }
            (HslApp.ControlEngine as OfficeControlEngine).FontListInfoManager.SetFontListInfo(hslFrame.FrameProxy.GetFontListInfo());
            (HslApp.ControlEngine as OfficeControlEngine).FontListInfoManager.Init();
            fontNameCombo.CreateCategories();
        }

        /// <summary>
        /// When the dictionary workspace becomes visible while text is being edited, the selected
        /// text is copied into its IDC_COMBO_SearchWord box and the SearchDic action runs. A change
        /// to any other visibility state, an empty selection, a null marker or a missing search box
        /// leaves everything as it is.
        /// </summary>
        static void item_VisibilityChanged(object sender, EventArgs eventArgs)
        {
            WorkspaceItem workspaceItem = sender as WorkspaceItem;
            if (workspaceItem.VisibilityStatus == AttrType.Visibility.Visible)
            {
                HslAppModule.HslMarker hslMarker = HslApp.Instance.Current.FrameProxy.GetMarker();
                if (hslMarker != null)
                {
                    // Outside text editing the word is the empty string, which the next check
                    // treats as nothing to look up.
                    string strSelWord = hslMarker.IsTextEditing() ? hslMarker.GetTextString(true) : "";
                    if (strSelWord != "")
                    {
                        HslFrame hslFrame = HslApp.Instance.Current;
                        if (hslFrame == null)
                        {
                            return;
                        }
                        // The search box must implement ITextEditable to take the text; if Find
                        // returns something else the lookup is skipped.
                        ITextEditable textEditable = (workspaceItem.Find("IDC_COMBO_SearchWord", true) as ITextEditable);
                        if (textEditable == null)
                        {
                            return;
                        }
                        textEditable.Text = strSelWord;
                        // SearchDic runs only after the text is set, so the lookup sees the
                        // selected word.
                        HslApp.ActorManager.Run("SearchDic", null);
                    }
                }
            }
        }

        /// <summary>
        /// Passes the sender and the first AddedDatas entry to Open; when the args are not
        /// ViewEventArgs, no menu opens.
        /// </summary>
        static void InsertShapeToolBoxGallery_ExecuteContextMenu(object sender, EventArgs eventArgs)
        {
            Widget widget = sender as Widget;
            ViewEventArgs viewEventArgs = eventArgs as ViewEventArgs;
            if (viewEventArgs != null)
            {
                HslApp.ContextMenuManager.Open("IDC_InsertShapeMenu", widget, viewEventArgs.AddedDatas[0] as Widget);
            }
        }

        /// <summary>
        /// The sender is passed as both widget arguments, for every layout gallery id registered
        /// above.
        /// </summary>
        static void ChangeLayout_ExecuteContextMenu(object sender, EventArgs eventArgs)
        {
            Widget widget = sender as Widget;
            HslApp.ContextMenuManager.Open("IDC_ChangeLayoutWSMenu", widget, widget);
        }

        /// <summary>
        /// Picks the background style menu from the work page's slide type. For a slide page or a
        /// slide master, a master count above one selects the variant that covers masters: a slide
        /// page with 2 masters gives IDC_BackgroundStyleMasterPageMenu, with 1 it gives
        /// IDC_BackgroundStylePageMenu. Layout, note, note master and handout master each have one
        /// fixed menu, and any other type opens none.
        /// </summary>
        static void ChangeBackGround_ExecuteContextMenu(object sender, EventArgs eventArgs)
        {
            Widget widget = sender as Widget;
            HslFrame hslFrame = HslApp.Instance.Current;
            if (hslFrame == null)
            {
                return;
            }
            string menuName;
            switch (hslFrame.GetWorkPageSlideType())
            {
                case HslDef.HslSlideType.HslSlidePage:
                    if (hslFrame.GetSlideMasterCount() > 1)
                    {
                        menuName = "IDC_BackgroundStyleMasterPageMenu";
                    }
                    else
                    {
                        menuName = "IDC_BackgroundStylePageMenu";
                    }
                    break;
                case HslDef.HslSlideType.HslSlideMaster:
                    if (hslFrame.GetSlideMasterCount() > 1)
                    {
                        menuName = "IDC_BackgroundStyleMasterAllMenu";
                    }
                    else
                    {
                        menuName = "IDC_BackgroundStyleMasterMenu";
                    }
                    break;
                case HslDef.HslSlideType.HslSlideLayout:
                    menuName = "IDC_BackgroundStyleLayoutMenu";
                    break;
                case HslDef.HslSlideType.HslSlideNote:
                    menuName = "IDC_BackgroundStyleNoteMenu";
                    break;
                case HslDef.HslSlideType.HslNoteMaster:
                    menuName = "IDC_BackgroundStyleNoteMasterMenu";
                    break;
                case HslDef.HslSlideType.HslHandoutMaster:
                    menuName = "IDC_BackgroundStyleHandoutMenu";
                    break;
                default:
                    return;
            }
            HslApp.ContextMenuManager.Open(menuName, widget, widget);
        }

        /// <summary>
        /// Opens a theme context menu for a gallery item. The sender widget, current frame, marker,
        /// UI helper, ViewEventArgs and a List as the first added data must all be present, or the
        /// method returns without a menu. It records a group index and the list's ExecuteIndex in
        /// HslUpdateWidgetManager, then picks the menu from the slide type and master count.
        /// </summary>
        static void ChangeTheme_ExecuteContextMenu(object sender, EventArgs eventArgs)
        {
            Widget widget = sender as Widget;
            if (widget == null)
            {
                return;
            }

            #region Frame, Marker, UIHelper
            HslFrame hslFrame = HslApp.Instance.Current;
            if (hslFrame == null)
            {
                return;
            }

            HslAppModule.HslMarker marker = hslFrame.GetMarker();
            if (marker == null)
            {
                return;
            }

            HslAppModule.HslUIHelper uiHelper = hslFrame.GetUIHelper();
            if (uiHelper == null)
            {
                return;
            }
            #endregion

            ViewEventArgs viewEventArgs = eventArgs as ViewEventArgs;
            if (viewEventArgs == null)
            {
                return;
            }
            Widget widget1 = viewEventArgs.AddedDatas[0] as Widget;
            if (widget1 == null)
            {
                return;
            }
            List list = widget1 as List;
            if (list == null)
            {
                return;
            }

            // Group index is 0 by default and 1 for the user theme group. The default theme group
            // gets 1, or 2 when the theme manager reports at least one slide master theme; for
            // example, the default group with 3 slide master themes stores 2.
            int groupNameIndex = 0;
            if (list.Id == "IDC_UserThemeGroup")
            {
                groupNameIndex = 1;
            }
            else if (list.Id == "IDC_DefaultThemeGroup")
            {
                HslAppModule.HslThemeManagerProxy hslThemeManager;
                groupNameIndex = 1;
                hslThemeManager = marker.GetThemeManager();
                if ((hslThemeManager != null) && hslThemeManager.GetThemeCount((HslAppModule.ThemeType)HslDef.ThemeManagerType.HslSlideMasterType) > 0)
                {
                    groupNameIndex = 2;
                }
            }
            // Both values are written to the HslUpdateWidgetManager singleton before the slide
            // type is checked, so they are stored even when the switch below returns without
            // opening a menu.
            HslUpdateWidgetManager.Instance.ThemeGroupIndex = groupNameIndex;
            HslUpdateWidgetManager.Instance.ThemeItemIndex = list.ExecuteIndex;

            string themeMenu = string.Empty;
            HslDef.HslSlideType slideType = hslFrame.GetWorkPageSlideType();
            // On a slide page, the current theme group gets IDC_ThemeMasterPageMenu or
            // IDC_ThemePageMenu and any other group gets the matching Default variant, each chosen
            // by whether there is more than one slide master. Layout and master slides share
            // IDC_ThemeMasterLayout, and any other slide type opens nothing.
            switch (slideType)
            {
                case HslDef.HslSlideType.HslSlidePage:
                    if (list.Id != "IDC_CurrentThemeGroup")
                    {
                        if (hslFrame.GetSlideMasterCount() > 1)
                        {
                            themeMenu = "IDC_ThemeMasterPageMasterDefaultMenu";
                        }
                        else
                        {
                            themeMenu = "IDC_ThemeMasterPageDefaultMenu";
                        }
                    }
                    else
                    {
                        if (hslFrame.GetSlideMasterCount() > 1)
                        {
                            themeMenu = "IDC_ThemeMasterPageMenu";
                        }
                        else
                        {
                            themeMenu = "IDC_ThemePageMenu";
                        }
                    }
                    break;
                case HslDef.HslSlideType.HslSlideLayout:
                case HslDef.HslSlideType.HslSlideMaster:
                    themeMenu = "IDC_ThemeMasterLayout";
                    break;
                default:
                    return;
            }

            // For the user theme group the menu is loaded rather than opened by id, so a Remove
            // entry bound to RemoveTheme can be appended before it is shown; the entry is left out
            // when the IDS_Remove string is null or empty.
            if (widget1.Id == "IDC_UserThemeGroup")
            {
                string strRemove;
                ContextMenu contextMenu;

                strRemove = HslApp.StringManager.GetString("IDS_Remove");
                contextMenu = HslApp.ContextMenuManager.Load(themeMenu, false);
                if (!string.IsNullOrEmpty(strRemove))
                {
                    contextMenu.Add(strRemove, "RemoveTheme", null);
                }
                HslApp.ContextMenuManager.Open(contextMenu, widget, widget1);
            }
            else
            {
                HslApp.ContextMenuManager.Open(themeMenu, widget, widget1);
            }
        }

        /// <summary>
        /// Shared by the four table style group ids; the sender is passed as both widget arguments.
        /// </summary>
        static void ChangeTableStyle_ExecuteContextMenu(object sender, EventArgs eventArgs)
        {
            Widget widget = sender as Widget;
            HslApp.ContextMenuManager.Open("IDC_TableStyleMenu", widget, widget);
        }

        /// <summary>
        /// Same table style menu, but the second widget is the first AddedDatas entry; nothing
        /// opens without ViewEventArgs.
        /// </summary>
        static void ChangeTableStyleToolBox_ExecuteContextMenu(object sender, EventArgs eventArgs)
        {
            Widget widget = sender as Widget;
            ViewEventArgs viewEventArgs = eventArgs as ViewEventArgs;
            if (viewEventArgs != null)
            {
                HslApp.ContextMenuManager.Open("IDC_TableStyleMenu", widget, viewEventArgs.AddedDatas[0] as Widget);
            }
        }

        /// <summary>
        /// Opens the fill overlay menu with the sender as both widget arguments.
        /// </summary>
        static void FillOverlay_ExecuteContextMenu(object sender, EventArgs eventArgs)
        {
            Widget widget = sender as Widget;

            HslApp.ContextMenuManager.Open("IDC_FillOverlayMenu", widget, widget);
        }

        /// <summary>
        /// Chooses the shape style menu from GetObjectTypeAtFirst: a connection gets
        /// IDC_ShapeStyleConnection, a shape or text box gets IDC_ShapeStyle, and any other type,
        /// or no current frame, opens nothing. The menu opens only when the args are ViewEventArgs,
        /// with the first AddedDatas entry as the second widget.
        /// </summary>
        static void ChangeShapeStyle_ExecuteContextMenu(object sender, EventArgs eventArgs)
        {
            Widget widget = sender as Widget;

            HslFrame hslFrame = HslApp.Instance.Current;
            if (hslFrame == null)
            {
                return;
            }

            HslDef.HslObjectType hslObjectType = hslFrame.GetObjectTypeAtFirst();

            string shapeStyle = String.Empty;
            if (hslObjectType == HslDef.HslObjectType.HslObjectTypeConnection)
            {
                shapeStyle = "IDC_ShapeStyleConnection";
            }
            else if (hslObjectType == HslDef.HslObjectType.HslObjectTypeShape || hslObjectType == HslDef.HslObjectType.HslObjectTypeTextBox)
            {
                shapeStyle = "IDC_ShapeStyle";
            }
            else
            {
                return;
            }

            ViewEventArgs viewEventArgs = eventArgs as ViewEventArgs;
            if (viewEventArgs != null)
            {
                HslApp.ContextMenuManager.Open(shapeStyle, widget, viewEventArgs.AddedDatas[0] as Widget);
            }
        }

        /// <summary>
        /// Walks frames by index from 0 to GetFrameCount minus one, reading the count once before
        /// the loop and skipping null entries.
        /// </summary>
        void FrameManager_SkinChanged(object sender, EventArgs e)
        {
            int count = HslApp.Instance.GetFrameCount();
            for (int i = 0; i < count; i++)
            {
                HslFrame hslFrame = HslApp.Instance.GetAt(i);

                if (hslFrame != null)
                {
                    hslFrame.ChangedSkin();
                }
            }
        }

        /// <summary>
        /// Same walk as the skin listener, calling ChangedCulture on each frame.
        /// </summary>
        void FrameManager_CultureChanged(object sender, EventArgs e)
        {
            int count = HslApp.Instance.GetFrameCount();
            for (int i = 0; i < count; i++)
            {
                HslFrame hslFrame = HslApp.Instance.GetAt(i);

                if (hslFrame != null)
                {
                    hslFrame.ChangedCulture();
                }
            }
        }

        /// <summary>
        /// Same walk again; each frame first gets ChangedTheme, then a new HslFrameUI over its
        /// FrameWindow has UpdateToolboxTab called with 0, 0 and true.
        /// </summary>
        void FrameManager_UxXmlChanged(object sender, EventArgs e)
        {
            int count = HslApp.Instance.GetFrameCount();
            for (int i = 0; i < count; i++)
            {
                HslFrame hslFrame = HslApp.Instance.GetAt(i);

                if (hslFrame != null)
                {
                    hslFrame.ChangedTheme();
                    HslFrameUI hslFrameUI = new HslFrameUI(hslFrame.FrameWindow);
                    if (hslFrameUI != null)
                        hslFrameUI.UpdateToolboxTab(0, 0, true);
                }
            }

        }
    }
}
