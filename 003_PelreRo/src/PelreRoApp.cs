/*
 * Runs a dictionary lookup window as a lazily created singleton. The constructor builds the frame
 * engine, CreateFrame builds and shows the window, and the Loaded handler then adds system-menu
 * commands and a tray icon with a context menu, wires the search combo and buttons, and applies
 * saved boolean settings. Those settings live in one shared dictionary that the menu, timer and
 * closing handlers read, change and save through RecentManager. With in-order search on, typing
 * starts a one-shot timer that searches all dictionaries and, if nothing matches, searches again
 * with the keyword the dictionary manager returns. Closing either hides the window to the tray or
 * lets it close, after which Closed unhooks handlers and disposes menus, the tray icon and the
 * managers.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Manager;
using Hnc.Controls.Native;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Frame;
using Hnc.Office.Controls;
using Hnc.Office.Dlg;

using PelreRo.View;

using PelreRoAppModule;

using Button = Hnc.Controls.Widgets.Button;
using Combo = Hnc.Controls.Widgets.Combo;
using MenuItem = System.Windows.Forms.MenuItem;

namespace PelreRo
{
    /// <summary>
    /// Holds the window, tray icon and settings state, and is reached through Instance. The static
    /// manager accessors below all route through that same instance.
    /// </summary>
    internal sealed class PelreRoApp
    {
        // Windows System Command Message
        public const int WM_SYSCOMMAND = 0x0112;

        /// <summary>
        /// Identifies the caller named by the first command-line argument. None covers both a
        /// missing argument and an unrecognised switch.
        /// </summary>
        public enum ParentApp
        {
            /// <summary>
            /// Each of these members matches exactly one "/IsCalled..." switch in GetParentApp.
            /// </summary>
            Hwp, Cell, Show, Word,
            None
        }
        
        // SystemMenu의 상태바
        public const int ID_SYSMENU_STATUS_FROM_DLG = 1000;
        /// <summary>
        /// Custom system-menu command ids run upward from 1000: status bar 1001, settings 1002,
        /// about 1003. The message handler switches on these values, so they must stay distinct.
        /// </summary>
        private const int ID_SYSMENU_STATUS = ID_SYSMENU_STATUS_FROM_DLG + 1;
        // SystemMenu의 설정
        private const int ID_SYSMENU_SETTING_DLG = ID_SYSMENU_STATUS + 1;
        // SystemMenu의 정보
        private const int ID_SYSMENU_ABOUT_DLG = ID_SYSMENU_SETTING_DLG + 1;

        // 메뉴 플래그
        private const int MF_UNCHECKED = 0x0000;
        /// <summary>
        /// Standard Win32 menu flags, passed to CheckMenuItem and InsertMenu.
        /// </summary>
        private const int MF_CHECKED = 0x0008;
        /// <summary>
        /// With this flag, InsertMenu reads its second argument as a zero-based position, not as an
        /// item id.
        /// </summary>
        private const int MF_BYPOSITION = 0x0400;
        /// <summary>
        /// Combined with MF_BYPOSITION to insert a separator line. The item id is 0 and the text is
        /// null.
        /// </summary>
        private const int MF_SEPARATOR = 0x0800;

        /// <summary>
        /// Static, so the singleton and the static SwitchView share one window. It is created by
        /// CreateFrame.
        /// </summary>
        private static FrameWindow s_FrameWindow = null;
        /// <summary>
        /// Set in the Loaded handler. The status-bar check mark on the system menu is updated
        /// through this handle.
        /// </summary>
        private IntPtr sysMenuHandle = IntPtr.Zero;
        /// <summary>
        /// Set only by the tray Exit item. It makes the Closing handler close the window instead of
        /// hiding it to the tray.
        /// </summary>
        private bool isForceExit = false;
        /// <summary>
        /// Non-null while an in-order search is pending. The tick handler disposes it and sets it
        /// back to null.
        /// </summary>
        private System.Windows.Forms.Timer searchTimer = null;
        /// <summary>
        /// Cache for ParentApplication. None means "not read yet or not found", so the arguments
        /// are read again on the next access.
        /// </summary>
        private ParentApp parentApplication = ParentApp.None;
        /// <summary>
        /// Cache for ParentAppHandle. Zero triggers a new read of the arguments.
        /// </summary>
        private IntPtr parentAppHandle = IntPtr.Zero;
        private string parentAppCultureName = null;
        /// <summary>
        /// Keyword passed on the command line. The Loaded handler consumes it for an initial
        /// search.
        /// </summary>
        private string parentAppKeyword = null;
        /// <summary>
        /// Last combo that raised TextChanged. The timer tick reads its text.
        /// </summary>
        private Combo searchWordCombo = null;

        /// <summary>
        /// Boolean settings keyed by name: statusBar, topMost, alwaysTrayStart, autoStart,
        /// verbComparative, inOrderSearch and finishByCloseButton. It is null until the Loaded
        /// handler loads it and set back to null by Closed.
        /// </summary>
        public Dictionary<string, bool> defaultSettings = null;

        /// <summary>
        /// Tray icon and its context-menu items. They are built in the Loaded handler and disposed
        /// in Closed.
        /// </summary>
        private System.Windows.Forms.NotifyIcon notifyIcon = null;
        private System.Windows.Forms.MenuItem pelreRoInfoMenu = null;
        private System.Windows.Forms.MenuItem topMostMenu = null;
        private System.Windows.Forms.MenuItem pelreRoAutoStartMenu = null;
        private System.Windows.Forms.MenuItem pelreRoConfigMenu = null;
        private System.Windows.Forms.MenuItem pelreRoHelpMenu = null;
        private System.Windows.Forms.MenuItem pelreRoOpenMenu = null;
        private System.Windows.Forms.MenuItem pelreRoExitMenu = null;

        /// <summary>
        /// Both buttons are enabled only while the combo has text. They are found by id in the
        /// Loaded handler.
        /// </summary>
        private Hnc.Controls.Widgets.Button searchButton = null;
        private Hnc.Controls.Widgets.Button internetDicSearchButton = null;

        /// <summary>
        /// Disposed and cleared in Closed, but only when the search combo is still found at that
        /// point.
        /// </summary>
        public PelreRoAppProxy AppProxy { get; set; }

        #region Singleton & Constructor
        /// <summary>
        /// Backing field for the singleton. It is created on first access to Instance and reused
        /// afterwards.
        /// </summary>
        private static PelreRoApp s_Instance;

        /// <summary>
        /// Builds the instance on first use. Because every static manager accessor goes through
        /// here, the first such call also runs the constructor and starts the frame engine.
        /// </summary>
        public static PelreRoApp Instance
        {
            get
            {
                if (s_Instance == null)
                {
                    s_Instance = new PelreRoApp();
                }

                return s_Instance;
            }
        }

        /// <summary>
        /// Calls CreateFrame on first access, which also shows the window. Reading this property
        /// before any frame exists therefore has a visible side effect.
        /// </summary>
        public FrameWindow FrameWindow
        {
            get
            {
                if (s_FrameWindow == null)
                {
                    this.CreateFrame();
                }

                return s_FrameWindow;
            }
        }

        /// <summary>
        /// Set once in the constructor to a PelreRoFrameEngine.
        /// </summary>
        public FrameEngine FrameEngine { get; private set; }

        /// <summary>
        /// Caches the parsed caller. If the result is None, the command line is parsed again on
        /// every access.
        /// </summary>
        public ParentApp ParentApplication
        {
            get
            {
                if (this.parentApplication == ParentApp.None)
                {
                    this.parentApplication = this.GetParentApp();
                }

                return this.parentApplication;
            }
        }

        /// <summary>
        /// Same caching rule as ParentApplication: a Zero result is not kept.
        /// </summary>
        public IntPtr ParentAppHandle
        {
            get
            {
                if (this.parentAppHandle == IntPtr.Zero)
                {
                    this.parentAppHandle = this.GetParentAppHandle();
                }

                return this.parentAppHandle;
            }
        }

        /// <summary>
        /// GetParentAppCultureName never returns an empty value, so this is parsed only once.
        /// </summary>
        public string ParentAppCultureName
        {
            get
            {
                if (string.IsNullOrEmpty(this.parentAppCultureName))
                {
                    this.parentAppCultureName = this.GetParentAppCultureName();
                }

                return this.parentAppCultureName;
            }
        }

        /// <summary>
        /// Cached while non-empty. The setter lets the Loaded handler clear the value after using
        /// it.
        /// </summary>
        public string ParentAppKeyword
        {
            get
            {
                if (string.IsNullOrEmpty(this.parentAppKeyword))
                {
                    this.parentAppKeyword = this.GetParentAppKeyword();
                }

                return this.parentAppKeyword;
            }

            set
            {
                this.parentAppKeyword = value;
            }
        }

        /// <summary>
        /// Shortcut to the control engine of the singleton's frame engine. The accessors below
        /// reach its managers the same way.
        /// </summary>
        public static Engine ControlEngine
        {
            get
            {
                return PelreRoApp.Instance.FrameEngine.ControlEngine;
            }
        }

        public static FrameManager FrameManager
        {
            get
            {
                return PelreRoApp.Instance.FrameEngine.FrameManager;
            }
        }
        
        public static SkinManager SkinManager
        {
            get
            {
                return PelreRoApp.Instance.FrameEngine.ControlEngine.SkinManager;
            }
        }

        public static StringManager StringManager
        {
            get
            {
                return PelreRoApp.Instance.FrameEngine.ControlEngine.StringManager;
            }
        }

        public static ContextMenuManager ContextMenuManager
        {
            get
            {
                return PelreRoApp.Instance.FrameEngine.ControlEngine.ContextMenuManager;
            }
        }

        public static ImageManager ImageManager
        {
            get
            {
                return PelreRoApp.Instance.FrameEngine.ControlEngine.ImageManager;
            }
        }

        /// <summary>
        /// Casts with 'as'. It depends on PelreRoFrameEngine installing a PelreRoRecentManager.
        /// </summary>
        public static PelreRoRecentManager RecentManager
        {
            get
            {
                return PelreRoApp.Instance.FrameEngine.ControlEngine.RecentManager as PelreRoRecentManager;
            }
        }
        
        public static PathManager PathManager
        {
            get
            {
                return PelreRoApp.Instance.FrameEngine.ControlEngine.PathManager;
            }
        }

        /// <summary>
        /// Casts with 'as'. It depends on PelreRoFrameEngine installing an OfficeFramework.
        /// </summary>
        public static OfficeFramework Framework
        {
            get
            {
                return PelreRoApp.Instance.FrameEngine.ControlEngine.Framework as OfficeFramework;
            }
        }

        /// <summary>
        /// Private so that instances come only from Instance.
        /// </summary>
        private PelreRoApp()
        {
            this.FrameEngine = new PelreRoFrameEngine();
            // Starts the edit extension against the same control engine the frame engine just
            // built, so it must run after that engine exists.
            EditExt.Instance.Start(this.FrameEngine.ControlEngine, new OfficeEditExtSite(this.FrameEngine.ControlEngine));
        }
        #endregion

        #region Command Event Handler
        /// <summary>
        /// Hooked onto the window's message procedure in the Loaded handler. It reacts only to
        /// WM_SYSCOMMAND with one of the four custom ids and returns Zero in every case. Other
        /// system commands leave 'handled' untouched, so default processing still applies to them.
        /// </summary>
        private IntPtr s_FrameWindow_WindowMessageProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref Boolean handled)
        {
            if (msg == WM_SYSCOMMAND)
            {
                // For WM_SYSCOMMAND, wParam carries the menu item id chosen by the user.
                Int32 wParamData = (Int32)wParam;
                switch (wParamData)
                {
                    // Id 1000 applies the stored status-bar value as it is, while 1001 (the
                    // system-menu item) flips it first. For example, with statusBar stored as
                    // true, choosing 1001 gives false: the bar is hidden, the check mark is
                    // cleared and false is stored.
                    case ID_SYSMENU_STATUS_FROM_DLG:
                    case ID_SYSMENU_STATUS:
                        // If the dictionary is missing or has no statusBar key, nothing changes,
                        // but the command is still marked handled.
                        if (this.defaultSettings != null && this.defaultSettings.ContainsKey("statusBar"))
                        {
                            Boolean onStatusbar = false;
                            this.defaultSettings.TryGetValue("statusBar", out onStatusbar);
                            // Dictionary.Add throws on a duplicate key. The key is removed here so
                            // that each branch below can add the new value.
                            this.defaultSettings.Remove("statusBar");

                            if (wParamData == ID_SYSMENU_STATUS)
                            {
                                onStatusbar = !onStatusbar;
                            }

                            // Toggle
                            if (onStatusbar)
                            {
                                // 켜준다.
                                PelreRoStatusbarManager.Instance.Show();
                                
                                // The check mark is always placed on the 1001 item, even when the
                                // command came in as 1000, so the menu matches the stored state.
                                NativeMethods.CheckMenuItem(this.sysMenuHandle, ID_SYSMENU_STATUS, MF_CHECKED);
                                
                                this.defaultSettings.Add("statusBar", onStatusbar);
                            }
                            else
                            {
                                // 꺼준다.
                                PelreRoStatusbarManager.Instance.Hide();
                                
                                NativeMethods.CheckMenuItem(this.sysMenuHandle, ID_SYSMENU_STATUS, MF_UNCHECKED);
                                
                                this.defaultSettings.Add("statusBar", onStatusbar);
                            }
                        }
                        // Marks the command as consumed, whatever the settings held.
                        handled = true;
                        break;

                    // The dialog is modal. It is disposed once ShowDialog returns.
                    case ID_SYSMENU_SETTING_DLG:
                        PelreRo.Dlg.SettingDlg settingDlg = new PelreRo.Dlg.SettingDlg(ControlEngine);
                        settingDlg.ShowDialog();
                        settingDlg.Dispose();
                        handled = true;
                        break;

                    case ID_SYSMENU_ABOUT_DLG:
                        PelreRo.Dlg.AboutDlg aboutDlg = new PelreRo.Dlg.AboutDlg(ControlEngine);
                        aboutDlg.ShowDialog();
                        aboutDlg.Dispose();
                        handled = true;
                        break;
                }
            }

            return IntPtr.Zero;
        }

        private void s_FrameWindow_Loaded(FrameWindow frame)
        {
            // Passing false returns the window's own system menu so items can be added to it. The
            // handle is kept for later check-mark updates.
            this.sysMenuHandle = NativeMethods.GetSystemMenu(s_FrameWindow.GetWindowHandle(), false);
            // 바로가기 메뉴 삽입
            NativeMethods.InsertMenu(sysMenuHandle, 6, MF_BYPOSITION, ID_SYSMENU_STATUS,
                PelreRoApp.StringManager.GetString("IDS_StatusBar"));
            // Items go in at positions 6 to 10 in order: status bar, settings, separator, about,
            // separator. Any existing items from position 6 onward move below them.
            NativeMethods.InsertMenu(sysMenuHandle, 7, MF_BYPOSITION, ID_SYSMENU_SETTING_DLG,
                PelreRoApp.StringManager.GetString("IDS_Config"));
            NativeMethods.InsertMenu(sysMenuHandle, 8, MF_BYPOSITION | MF_SEPARATOR, 0, null);
            NativeMethods.InsertMenu(sysMenuHandle, 9, MF_BYPOSITION, ID_SYSMENU_ABOUT_DLG,
                PelreRoApp.StringManager.GetString("IDS_PelreRoInfo"));
            NativeMethods.InsertMenu(sysMenuHandle, 10, MF_BYPOSITION | MF_SEPARATOR, 0, null);
            // Subscribed only after the menu items exist, so the ids it handles are already on the
            // menu.
            frame.WindowMessageProc += new WindowMessageProcHandler(this.s_FrameWindow_WindowMessageProc);

            // Settings are loaded only once per window lifetime. Closed sets the dictionary back
            // to null, so a later Loaded would load them again.
            if (this.defaultSettings == null)
            {
                this.defaultSettings = new Dictionary<string, bool>();
                PelreRoApp.RecentManager.LoadDefaultSettings(this.defaultSettings);
            }


            // Context menu for the tray icon. Popup refreshes the check marks from saved settings
            // each time it opens.
            System.Windows.Forms.ContextMenu contextMenu = new System.Windows.Forms.ContextMenu();
            contextMenu.Popup += new EventHandler(this.menu_Popup);
            
            pelreRoInfoMenu = new System.Windows.Forms.MenuItem();
            pelreRoInfoMenu.Index = 0;
            pelreRoInfoMenu.Text = PelreRoApp.StringManager.GetString("IDS_PelreRoInfo");
            pelreRoInfoMenu.Click += new EventHandler(this.pelreRoInfoMenu_Click);
            
            Boolean isItemOn = false;
            
            topMostMenu = new System.Windows.Forms.MenuItem();
            // The displayed order comes from the Add calls below, not from these Index values.
            topMostMenu.Index = 2;
            topMostMenu.Text = PelreRoApp.StringManager.GetString("IDS_TopMost");
            // Name is set to the same localized string that menu_Popup passes to Find. If the two
            // differ, Find returns an empty array and indexing [0] there throws.
            topMostMenu.Name = PelreRoApp.StringManager.GetString("IDS_TopMost");
            topMostMenu.Click += new EventHandler(this.topMostMenu_Click);

            pelreRoAutoStartMenu = new System.Windows.Forms.MenuItem();
            pelreRoAutoStartMenu.Index = 3;
            pelreRoAutoStartMenu.Text = PelreRoApp.StringManager.GetString("IDS_PelreRoAutoStart");
            pelreRoAutoStartMenu.Name = PelreRoApp.StringManager.GetString("IDS_PelreRoAutoStart");
            pelreRoAutoStartMenu.Click += new EventHandler(this.pelreRoAutoStartMenu_Click);
            
            pelreRoConfigMenu = new System.Windows.Forms.MenuItem();
            pelreRoConfigMenu.Index = 4;
            pelreRoConfigMenu.Text = PelreRoApp.StringManager.GetString("IDS_PelreRoConfig");
            pelreRoConfigMenu.Click += new EventHandler(this.pelreRoConfigMenu_Click);

            pelreRoHelpMenu = new System.Windows.Forms.MenuItem();
            pelreRoHelpMenu.Index = 5;
            pelreRoHelpMenu.Text = PelreRoApp.StringManager.GetString("IDS_Help");
            pelreRoHelpMenu.Click += new EventHandler(this.pelreRoHelpMenu_Click);
            
            pelreRoOpenMenu = new System.Windows.Forms.MenuItem();
            pelreRoOpenMenu.Index = 6;
            pelreRoOpenMenu.Text = PelreRoApp.StringManager.GetString("IDS_PelreRoOpen");
            pelreRoOpenMenu.Click += new EventHandler(this.pelreRoOpenMenu_Click);
            
            pelreRoExitMenu = new System.Windows.Forms.MenuItem();
            pelreRoExitMenu.Index = 6;
            pelreRoExitMenu.Text = PelreRoApp.StringManager.GetString("IDS_Exit");
            pelreRoExitMenu.Click += new EventHandler(this.pelreRoExitMenu_Click);

            // A "-" caption adds a separator item. The resulting order is: info, separator,
            // top-most, auto-start, separator, config, separator, help, separator, open, exit.
            contextMenu.MenuItems.Add(pelreRoInfoMenu);
            contextMenu.MenuItems.Add("-");
            contextMenu.MenuItems.Add(topMostMenu);
            contextMenu.MenuItems.Add(pelreRoAutoStartMenu);
            contextMenu.MenuItems.Add("-");
            contextMenu.MenuItems.Add(pelreRoConfigMenu);
            contextMenu.MenuItems.Add("-");
            contextMenu.MenuItems.Add(pelreRoHelpMenu);
            contextMenu.MenuItems.Add("-");
            contextMenu.MenuItems.Add(pelreRoOpenMenu);
            contextMenu.MenuItems.Add(pelreRoExitMenu);
            
            this.notifyIcon = new System.Windows.Forms.NotifyIcon();
            this.notifyIcon.Text = PelreRoApp.StringManager.GetString("IDS_AppName");
            this.notifyIcon.Visible = true;
            // Uses the icon associated with the running executable's file as the tray image.
            this.notifyIcon.Icon = System.Drawing.Icon.ExtractAssociatedIcon(Assembly.GetExecutingAssembly().Location);
            this.notifyIcon.ContextMenu = contextMenu;
            this.notifyIcon.DoubleClick += new EventHandler(this.notifyIcon_DoubleClick);

            // If topMost is absent, the window's Topmost value is left as it is.
            if (this.defaultSettings.ContainsKey("topMost"))
            {
                this.defaultSettings.TryGetValue("topMost", out isItemOn);
                if (isItemOn)
                {
                    PelreRoApp.FrameManager.CurrentFrame.Topmost = true;
                }
                else
                {
                    PelreRoApp.FrameManager.CurrentFrame.Topmost = false;
                }
            }
            // When this is on, the window starts minimized and hidden, leaving only the tray icon.
            // Double-clicking the icon or choosing Open brings it back through ShowFrameWindow.
            if (this.defaultSettings.ContainsKey("alwaysTrayStart"))
            {
                this.defaultSettings.TryGetValue("alwaysTrayStart", out isItemOn);
                if (isItemOn)
                {
                    frame.WindowState = WindowState.Minimized;
                    frame.Hide();
                }
            }

            // If any of these three controls is missing, the handler returns early. That skips the
            // setting of verb search and status bar, the recent-word load, the command-line
            // keyword search and the final owner reset.
            searchButton = this.FrameWindow.Find("IDC_DicSearch_Button") as Button;

            if (searchButton == null)
            {
                return;
            }

            internetDicSearchButton = this.FrameWindow.Find("IDC_InternetDicSearch_Button") as Button;
            
            if (internetDicSearchButton == null)
            {
                return;
            }

            Combo combo = this.FrameWindow.Find("IDC_SearchWord_Combo") as Combo;

            if (combo == null)
            {
                return;
            }

            // The text handler needs both buttons found above, since it enables and disables them.
            combo.TextChanged += new TextChangedEventHandler(this.combo_TextChanged);
            searchButton.Commanding += new EventHandler(this.searchButton_Commanding);

            // Copies the saved flag to the manager and shows or hides the irregular-verb part of
            // the English search view to match.
            if (this.defaultSettings.ContainsKey("verbComparative"))
            {
                Boolean onVerbComp = false;
                this.defaultSettings.TryGetValue("verbComparative", out onVerbComp);
                PelreRoManager.Instance.IVerbSearch = onVerbComp;

                SearchWordView view = PelreRoViewManager.Instance.GetView(PelreRo.View.ViewType.EnglishSearchView) as SearchWordView;

                if (view != null)
                {
                    if (PelreRoManager.Instance.IVerbSearch)
                    {
                        view.IrregularVerb.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
                    }
                    else
                    {
                        view.IrregularVerb.Visibility = Hnc.Controls.AttrType.Visibility.Hidden;
                    }
                }
            }

            // Applies the stored value without flipping it, unlike system command 1001.
            if (this.defaultSettings.ContainsKey("statusBar"))
            {
                Boolean isStatusBarOn = false;
                this.defaultSettings.TryGetValue("statusBar", out isStatusBarOn);
                
                if (isStatusBarOn)
                {
                    // 켜준다.
                    PelreRoStatusbarManager.Instance.Show();
                    NativeMethods.CheckMenuItem(this.sysMenuHandle, ID_SYSMENU_STATUS, MF_CHECKED);
                }
                else
                {
                    // 꺼준다.
                    PelreRoStatusbarManager.Instance.Hide();
                    NativeMethods.CheckMenuItem(this.sysMenuHandle, ID_SYSMENU_STATUS, MF_UNCHECKED);
                }
            }

            // RecentSearchWord
            RecentSearchWordView recentwordview = PelreRoViewManager.Instance.GetView(PelreRo.View.ViewType.RecentSearchView) as RecentSearchWordView;
            // Loads the saved recent words and then searches the selected entry, so the window
            // opens with a result.
            recentwordview.ReadRecentSearchWord(string.Empty);
            RecentSearchWordView.SearchSelectedKeyword();

            // A keyword from the command line is searched once. The cached value is cleared
            // afterwards.
            if (!string.IsNullOrEmpty(PelreRoApp.Instance.ParentAppKeyword))
            {
                PelreRoManager.Instance.Keyword = PelreRoApp.Instance.ParentAppKeyword;
                PelreRoApp.Instance.ParentAppKeyword = null;
                PelreRoManager.Instance.Search();
            }
            // GetLocker()로 인해 Edit Control이 Disable되는 현상을 막기 위함이다.
            // OleDrop을 위해 제일 뒤에 위치
            PelreRoApp.FrameManager.CurrentFrame.SetOwnerFromHandle(IntPtr.Zero);
        }

        /// <summary>
        /// Setting the flag before Close makes the Closing handler skip its hide-to-tray branch.
        /// </summary>
        private void pelreRoExitMenu_Click(System.Object sender, System.EventArgs e)
        {
            this.isForceExit = true;
            this.FrameWindow.Close();
        }

        /// <summary>
        /// Restores the window only if it is minimized. See ShowFrameWindow.
        /// </summary>
        private void pelreRoOpenMenu_Click(System.Object sender, System.EventArgs e)
        {
            this.ShowFrameWindow();
        }

        private void pelreRoHelpMenu_Click(System.Object sender, System.EventArgs e)
        {
            HelpUtil.DoHelp(ControlEngine, null, null);
        }

        /// <summary>
        /// Same modal settings dialog as system command 1002.
        /// </summary>
        private void pelreRoConfigMenu_Click(System.Object sender, System.EventArgs e)
        {
            PelreRo.Dlg.SettingDlg settingDlg = new PelreRo.Dlg.SettingDlg(ControlEngine);
            settingDlg.ShowDialog();
            settingDlg.Dispose();
        }

        /// <summary>
        /// Flips the stored autoStart value, updates the check mark, saves all settings and applies
        /// the new state. For example, stored false becomes true, the item is checked, and
        /// SetAutoStart(true) is called. If the key is absent, the click does nothing.
        /// </summary>
        private void pelreRoAutoStartMenu_Click(System.Object sender, System.EventArgs e)
        {
            System.Windows.Forms.MenuItem menu = sender as System.Windows.Forms.MenuItem;

            if (menu == null)
            {
                return;
            }

            Boolean isItemOn = false;
            
            if (this.defaultSettings.ContainsKey("autoStart"))
            {
                this.defaultSettings.TryGetValue("autoStart", out isItemOn);
                isItemOn = !isItemOn;

                menu.Checked = isItemOn;
                // Remove comes before Add because Add throws on an existing key.
                this.defaultSettings.Remove("autoStart");
                this.defaultSettings.Add("autoStart", isItemOn ? true : false);
                PelreRoApp.RecentManager.SaveDefaultSettings(this.defaultSettings);
                // Reads the new state back from the menu item's Checked value, which was set from
                // isItemOn above.
                PelreRoUtil.SetAutoStart(menu.Checked);
            }
        }

        /// <summary>
        /// Same toggle-and-save pattern as auto-start, but the result sets the window's Topmost.
        /// Nothing happens if topMost has no stored value.
        /// </summary>
        private void topMostMenu_Click(System.Object sender, System.EventArgs e)
        {
            System.Windows.Forms.MenuItem menu = sender as System.Windows.Forms.MenuItem;

            if (menu == null)
            {
                return;
            }

            Boolean isItemOn = false;

            if (this.defaultSettings.ContainsKey("topMost"))
            {
                this.defaultSettings.TryGetValue("topMost", out isItemOn);
                isItemOn = !isItemOn;

                menu.Checked = isItemOn;
                this.defaultSettings.Remove("topMost");
                this.defaultSettings.Add("topMost", isItemOn ? true : false);
                PelreRoApp.RecentManager.SaveDefaultSettings(this.defaultSettings);
                PelreRoApp.FrameManager.CurrentFrame.Topmost = isItemOn;
            }
        }

        /// <summary>
        /// Runs each time the tray menu opens. It reloads settings from storage and sets the two
        /// check marks, so they match what was last saved.
        /// </summary>
        private void menu_Popup(System.Object sender, System.EventArgs e)
        {
            System.Windows.Forms.ContextMenu menu = sender as System.Windows.Forms.ContextMenu;

            if (menu == null)
            {
                return;
            }

            // Find searches by item Name, including submenus because of the second argument. It
            // relies on the Names set in the Loaded handler.
            System.Windows.Forms.MenuItem[] topMostMenuItem = menu.MenuItems.Find(PelreRoApp.StringManager.GetString("IDS_TopMost"), true);
            System.Windows.Forms.MenuItem[] autoStartMenuItem = menu.MenuItems.Find(PelreRoApp.StringManager.GetString("IDS_PelreRoAutoStart"), true);

            // Reloads into the existing dictionary. It must already be non-null here, since it was
            // created in the Loaded handler.
            PelreRoApp.RecentManager.LoadDefaultSettings(this.defaultSettings);
            
            Boolean isItemChecked = false;
            if (this.defaultSettings.ContainsKey("topMost"))
            {
                this.defaultSettings.TryGetValue("topMost", out isItemChecked);
                // Index 0 assumes Find matched at least one item. That holds only while the Name
                // and the localized string agree.
                topMostMenuItem[0].Checked = isItemChecked;
            }
            if (this.defaultSettings.ContainsKey("autoStart"))
            {
                this.defaultSettings.TryGetValue("autoStart", out isItemChecked);
                autoStartMenuItem[0].Checked = isItemChecked;
            }
        }

        /// <summary>
        /// Same modal about dialog as system command 1003.
        /// </summary>
        private void pelreRoInfoMenu_Click(System.Object sender, System.EventArgs e)
        {
            PelreRo.Dlg.AboutDlg aboutDlg = new PelreRo.Dlg.AboutDlg(ControlEngine);
            aboutDlg.ShowDialog();
            aboutDlg.Dispose();
        }
        #endregion

        /// <summary>
        /// Runs on every text change in the search combo. It may schedule an in-order search and
        /// sets whether both search buttons are enabled.
        /// </summary>
        public void combo_TextChanged(System.Object sender, TextChangedEventArgs e)
        {
            // Kept in a field so the timer tick, which has no sender combo, can read the latest
            // text.
            searchWordCombo = sender as Combo;

            if (searchWordCombo == null)
            {
                return;
            }

            Boolean result = false;

            // In-order search runs only when this setting is present and true. Otherwise a search
            // starts only from the buttons.
            if (this.defaultSettings.ContainsKey("inOrderSearch"))
            {
                this.defaultSettings.TryGetValue("inOrderSearch", out result);
                
                if (result)
                {
                    // While a timer is pending, further changes do not create another one. The
                    // tick then uses whatever text the combo holds by that time.
                    if (searchTimer == null)
                    {
                        searchTimer = new System.Windows.Forms.Timer();
                        // Interval of 5 milliseconds, so the search runs shortly after the change
                        // on the UI thread.
                        searchTimer.Interval = 5;
                        searchTimer.Tick += new EventHandler(this.searchTimer_Tick);
                        searchTimer.Start();
                    }
                }
            }

            // Empty text disables both buttons. One or more characters, including spaces only,
            // enables them.
            if (searchWordCombo.EditingText.Length <= 0)
            {
                searchButton.IsEnabled = false;
                internetDicSearchButton.IsEnabled = false;
            }
            else
            {
                searchButton.IsEnabled = true;
                internetDicSearchButton.IsEnabled = true;
            }
        }

        /// <summary>
        /// The search button searches the combo's text in full: a word no dictionary holds goes to the
        /// search by pronunciation.
        /// </summary>
        private void searchButton_Commanding(object sender, EventArgs e)
        {
            // Looks the combo up again by id instead of using searchWordCombo. This lets the
            // button work even if no text change has happened yet.
            Combo combo = this.FrameWindow.Find("IDC_SearchWord_Combo") as Combo;

            if (combo != null && !string.IsNullOrEmpty(combo.EditingText))
            {
                // Text of only spaces passes the empty check above and becomes an empty keyword
                // after Trim.
                PelreRoManager.Instance.Keyword = combo.EditingText.Trim();
                PelreRoManager.Instance.Search();
            }
        }

        /// <summary>
        /// One-shot handler: the timer is stopped, unhooked, disposed and cleared first, so each
        /// scheduled search runs once and the next text change can start a new timer.
        /// </summary>
        private void searchTimer_Tick(object sender, EventArgs e)
        {
            if (searchTimer != null)
            {
                searchTimer.Stop();
                searchTimer.Tick -= new EventHandler(this.searchTimer_Tick);
                searchTimer.Dispose();
                searchTimer = null;
            }

            // 타이머 간격(0.005초)이 지나면 여기로 온다.
            // 또 combo와 editingtext가 null이 아니고 값이 비어있지 않으면.
            if (this.searchWordCombo != null && string.IsNullOrEmpty(this.searchWordCombo.EditingText) != true)
            {
                // When the combo is empty, the keyword from the previous search is kept and
                // searched again.
                PelreRoManager.Instance.Keyword = this.searchWordCombo.EditingText;
            }

            PelreRoManager.Instance.Keyword = PelreRoManager.Instance.Keyword.Trim();
            // Reset before the search so that only this run can set success. The in-order flag
            // tells the manager what kind of search this is.
            PelreRoManager.Instance.SearchSuccess = false;
            PelreRoManager.Instance.IsInOrderSearch = true;
            PelreRoManager.Instance.SearchAllDic(true);

            // 여기서 검색이 완료 되었으면 그냥 둔다.
            // 단, 검색 결과 일치하는 단어를 찾았으면 ex) Combo에 Hello라고 적은 결과 코퍼스에 Hello라는 단어를 찾았으면.
            // Viewing Part에서 Hello가 완전히 일치하는 단어가 있는지 찾았거나 없으면 유사어 결과를 보여준다.
            if (PelreRoManager.Instance.SearchSuccess == true)
            {
                // Viewing Part에 완전히 일치하는 단어가 있으면 DicManager에 결과를 근거로 키워드를 설정한다.
                PelreRoManager.Instance.DicManager.SetKeyword(PelreRoManager.Instance.Keyword);
            }
            else
            {
                // 검색 결과 일치하는 단어를 찾지 못했으면 ex) Combo에 HellofromtheoooS이라고 적은 결과 코퍼스에 HellofromtheoooS라는 단어를 찾지 못했으면.
                // 일치하지 않은 단어에서 결과 리스트의 첫 요소를 Combo에 갖다 놓는다.
                // 즉, Hello를 찾아준다.
                PelreRoManager.Instance.Keyword = PelreRoManager.Instance.DicManager.GetKeyword();
                PelreRoManager.Instance.Keyword = PelreRoManager.Instance.Keyword.Trim();
                PelreRoManager.Instance.SearchAllDic(true);
            }
        }

        /// <summary>
        /// Acts only on a minimized window. A window that is hidden but not minimized stays hidden.
        /// </summary>
        private void ShowFrameWindow()
        {
            // Show comes before restoring the state because the tray paths hide the window as well
            // as minimizing it.
            if (s_FrameWindow.WindowState == WindowState.Minimized)
            {
                s_FrameWindow.Show();
                s_FrameWindow.WindowState = WindowState.Normal;
            }
        }

        private void notifyIcon_DoubleClick(object sender, EventArgs e)
        {
            this.ShowFrameWindow();
        }

        /// <summary>
        /// Decides between a real close and hiding to the tray. The recent words and settings are
        /// saved in both cases, even when the close is cancelled.
        /// </summary>
        private void s_FrameWindow_Closing(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            FrameWindow frame = sender as FrameWindow;

            // frame이 null면 return
            if (frame == null)
            {
                return;
            }

            // Defaults to true, so without a stored finishByCloseButton value the close button
            // really closes the window.
            Boolean result = true;
            if (this.defaultSettings.ContainsKey("finishByCloseButton"))
            {
                this.defaultSettings.TryGetValue("finishByCloseButton", out result);
            }

            // For example, with finishByCloseButton false and no Exit from the tray, the close is
            // cancelled and the window hides to the tray. After Exit, isForceExit is true and the
            // window closes.
            if (!result && !isForceExit)
            {
                frame.WindowState = WindowState.Minimized;
                frame.Hide();
                e.Cancel = true;
                this.notifyIcon.Visible = true;
            }
            else
            {
                // Hiding the tray icon on a real close keeps it from lingering after the window is
                // gone.
                if (this.notifyIcon.Visible)
                {
                    this.notifyIcon.Visible = false;
                }
            }

            // 종료 할때 RecentSearchWord 파일에 기록한다.
            RecentSearchWordView recentwordview = PelreRoViewManager.Instance.GetView(PelreRo.View.ViewType.RecentSearchView) as RecentSearchWordView;
            // Written on every Closing, so hiding to the tray also saves the list.
            recentwordview.WriteRecentSearchWord(string.Empty);

            PelreRoApp.RecentManager.SaveDefaultSettings(this.defaultSettings);
        }

        /// <summary>
        /// Passed to FrameManager.CreateFrame as the close callback. It releases everything the
        /// Loaded handler and CreateFrame set up.
        /// </summary>
        private void s_FrameWindow_Closed(FrameWindow frame)
        {
            PelreRoApp.ControlEngine.DlgManager.ClearModeless();

            if (this.searchWordCombo != null)
            {
                this.searchWordCombo = null;
            }

            // Setting this to null means the next Loaded reloads the settings from storage.
            if (this.defaultSettings != null)
            {
                this.defaultSettings.Clear();
                this.defaultSettings = null;
            }

            if (this.pelreRoInfoMenu != null)
            {
                // Removing a new delegate works because delegates compare equal when they have the
                // same target and method.
                this.pelreRoInfoMenu.Click -= new EventHandler(this.pelreRoInfoMenu_Click);
                this.pelreRoInfoMenu.Dispose();
                this.pelreRoInfoMenu = null;
            }

            if (this.topMostMenu != null)
            {
                this.topMostMenu.Click -= new EventHandler(this.topMostMenu_Click);
                this.topMostMenu.Dispose();
                this.topMostMenu = null;
            }

            if (this.pelreRoAutoStartMenu != null)
            {
                this.pelreRoAutoStartMenu.Click -= new EventHandler(this.pelreRoAutoStartMenu_Click);
                this.pelreRoAutoStartMenu.Dispose();
                this.pelreRoAutoStartMenu = null;
            }

            if (this.pelreRoConfigMenu != null)
            {
                this.pelreRoConfigMenu.Click -= new EventHandler(this.pelreRoConfigMenu_Click);
                this.pelreRoConfigMenu.Dispose();
                this.pelreRoConfigMenu = null;
            }

            if (this.pelreRoHelpMenu != null)
            {
                this.pelreRoHelpMenu.Click -= new EventHandler(this.pelreRoHelpMenu_Click);
                this.pelreRoHelpMenu.Dispose();
                this.pelreRoHelpMenu = null;
            }

            if (this.pelreRoOpenMenu != null)
            {
                this.pelreRoOpenMenu.Click -= new EventHandler(this.pelreRoOpenMenu_Click);
                this.pelreRoOpenMenu.Dispose();
                this.pelreRoOpenMenu = null;
            }

            if (this.pelreRoExitMenu != null)
            {
                this.pelreRoExitMenu.Click -= new EventHandler(this.pelreRoExitMenu_Click);
                this.pelreRoExitMenu.Dispose();
                this.pelreRoExitMenu = null;
            }

            if (this.notifyIcon != null)
            {
                // The context menu's Popup handler is detached and the menu disposed before the
                // icon itself.
                this.notifyIcon.ContextMenu.Popup -= new EventHandler(this.menu_Popup);
                this.notifyIcon.ContextMenu.Dispose();
                this.notifyIcon.ContextMenu = null;
                this.notifyIcon.DoubleClick -= new EventHandler(this.notifyIcon_DoubleClick);
                this.notifyIcon.Dispose();
                this.notifyIcon = null;
            }

            // If the combo is no longer found, the method returns here. AppProxy, the frame event
            // handlers and the three managers then stay undisposed and subscribed.
            Combo combo = this.FrameWindow.Find("IDC_SearchWord_Combo") as Combo;

            if (combo == null)
            {
                return;
            }

            combo.TextChanged -= new TextChangedEventHandler(this.combo_TextChanged);

            // AppProxy is disposed only after the combo handler has been removed.
            if (this.AppProxy != null)
            {
                this.AppProxy.Dispose();
                this.AppProxy = null;
            }
            
            if (s_FrameWindow != null)
            {
                s_FrameWindow.Closed -= new FrameEventHandler(this.s_FrameWindow_Closed);
                s_FrameWindow.Loaded -= new FrameEventHandler(this.s_FrameWindow_Loaded);
                s_FrameWindow.Closing -= new System.ComponentModel.CancelEventHandler(this.s_FrameWindow_Closing);
                s_FrameWindow.KeyDown -= new KeyEventHandler(this.s_FrameWindow_KeyDown);
                s_FrameWindow.WindowMessageProc -= new WindowMessageProcHandler(this.s_FrameWindow_WindowMessageProc);
            }

            // The managers are disposed last, after the handlers that could call them have been
            // detached.
            PelreRoManager.Instance.Dispose();
            PelreRoViewManager.Instance.Dispose();
            PelreRo.PelreRoStatusbarManager.Instance.Dispose();
        }
        
        /// <summary>
        /// Routes key presses to the frame's accelerator shortcuts.
        /// </summary>
        private void s_FrameWindow_KeyDown(object sender, KeyEventArgs e)
        {
            // ProcessShortCut returns a nullable result. Null counts as not handled.
            e.Handled = s_FrameWindow.ProcessShortCut(e, ShortCutMode.Accel, true) ?? false;
        }

        /// <summary>
        /// Builds the window, hooks its events and shows it. It is called through the FrameWindow
        /// property on first access.
        /// </summary>
        public void CreateFrame()
        {
            // The close handler is handed to the frame manager here. Closed unhooks it later from
            // s_FrameWindow.
            s_FrameWindow = FrameManager.CreateFrame(new FrameEventHandler(this.s_FrameWindow_Closed), false, true);
            s_FrameWindow.Loaded += new FrameEventHandler(this.s_FrameWindow_Loaded);
            s_FrameWindow.Closing += new System.ComponentModel.CancelEventHandler(this.s_FrameWindow_Closing);
            s_FrameWindow.KeyDown += new KeyEventHandler(this.s_FrameWindow_KeyDown);
            // Owns the window by the caller's handle, or by no window when the handle is Zero. The
            // Loaded handler resets this to Zero at its end.
            s_FrameWindow.SetOwnerFromHandle(this.ParentAppHandle);

            // Must follow the assignment of s_FrameWindow, because SwitchView writes the view into
            // that field.
            SwitchView(PelreRo.View.ViewType.RecentSearchView);
            PelreRoStatusbarManager.Instance.SetStatusBarString(StringManager.GetString("IDS_MatchingWord"), StringManager.GetString("IDS_RecentSearchWord"));
            // The handlers above are subscribed before Show, so they are in place when the window
            // appears.
            s_FrameWindow.Show();
        }

        /// <summary>
        /// Returns false and leaves the current view as it is when the manager has no view of this
        /// type. Otherwise it records the type and puts the view's native part into the window.
        /// </summary>
        public static bool SwitchView(PelreRo.View.ViewType type)
        {
            DicView view = PelreRoViewManager.Instance.GetView(type);

            if (view == null)
            {
                return false;
            }

            // Records the type as current before swapping the window content, so the manager and
            // the window agree.
            PelreRoViewManager.Instance.SetCurrentView(type);
            PelreRoApp.s_FrameWindow.View = view.GetNativeImpl();

            return true;
        }

        #region PrivateMethod
        /// <summary>
        /// Reads the first argument after the executable path. Any value other than the four exact,
        /// case-sensitive switches gives None.
        /// </summary>
        private ParentApp GetParentApp()
        {
            ParentApp retval = ParentApp.None;
            // GetCommandLineArgs puts the executable path at index 0. Here index 1 is the caller
            // switch, 3 the owner handle, 4 the culture and 5 the keyword.
            string[] args = System.Environment.GetCommandLineArgs();
            
            if (args.Length < 2)
            {
                return retval;
            }

            string argument = args[1];

            if (string.IsNullOrEmpty(argument))
            {
                return retval;
            }

            if (argument.Equals("/IsCalledHwp"))
            {
                retval = ParentApp.Hwp;
            }
            else if (argument.Equals("/IsCalledCell"))
            {
                retval = ParentApp.Cell;
            }
            else if (argument.Equals("/IsCalledShow"))
            {
                retval = ParentApp.Show;
            }
            else if (argument.Equals("/IsCalledWord"))
            {
                retval = ParentApp.Word;
            }

            return retval;
        }

        /// <summary>
        /// Reads index 3 as a decimal window handle. Fewer than four arguments, or a value under
        /// two characters such as "7", gives Zero.
        /// </summary>
        private IntPtr GetParentAppHandle()
        {
            string[] args = System.Environment.GetCommandLineArgs();
            
            if (args.Length < 4)
            {
                return IntPtr.Zero;
            }

            string argument = args[3];

            if (string.IsNullOrEmpty(argument) || argument.Length < 2)
            {
                return IntPtr.Zero;
            }

            // int.Parse throws FormatException for non-digits and OverflowException for values
            // outside the 32-bit range.
            return new IntPtr(int.Parse(argument));
        }

        /// <summary>
        /// Reads index 4. Any missing, short or other value falls back to "ko-KR"; only "ko-KR" and
        /// "en-US" pass through unchanged.
        /// </summary>
        private string GetParentAppCultureName()
        {
            string[] args = System.Environment.GetCommandLineArgs();

            if (args.Length < 5)
            {
                return "ko-KR";
            }

            string argument = args[4];

            if (string.IsNullOrEmpty(argument) || argument.Length < 2)
            {
                return "ko-KR";
            }

            // For example, "en-GB" is long enough but is not one of the two accepted names, so
            // "ko-KR" is returned.
            if (argument != "ko-KR" && argument != "en-US")
            {
                return "ko-KR";
            }

            return argument;
        }

        /// <summary>
        /// Reads index 5 as the initial search keyword. It returns null when the argument is
        /// missing or a single character.
        /// </summary>
        private string GetParentAppKeyword()
        {
            string[] args = System.Environment.GetCommandLineArgs();

            if (args.Length < 6)
            {
                return null;
            }

            string argument = args[5];

            if (string.IsNullOrEmpty(argument) || argument.Length < 2)
            {
                return null;
            }

            return argument;
        }
        #endregion
    }

    /// <summary>
    /// The recent manager is set to PelreRoRecentManager here because PelreRoApp.RecentManager casts
    /// to that type and would otherwise return null.
    /// </summary>
    internal class PelreRoFrameEngine : Hnc.Frame.FrameEngine
    {
        /// <summary>
        /// Builds the control engine and installs the framework and recent manager that
        /// PelreRoApp's static accessors cast to.
        /// </summary>
        public PelreRoFrameEngine()
            : base(true)
        {
            this.ControlEngine = new OfficeControlEngine(true, true, true, true);
            this.ControlEngine.Framework = new OfficeFramework();
            // Must be a PelreRoRecentManager for the cast in PelreRoApp.RecentManager to succeed.
            this.ControlEngine.RecentManager = new PelreRoRecentManager();
        }
        
        /// <summary>
        /// Runs the base initialization and then registers this engine with LoaderRegister.
        /// Registration happens whatever the base returned, and the base result is passed back
        /// unchanged.
        /// </summary>
        public override bool Init(string productName, string versionName, string appName, string uxXmlName = null, string skinName = null, string cultureName = null, string helpMainUrl = null)
        {
            bool ret = base.Init(productName, versionName, appName, uxXmlName, skinName, cultureName, helpMainUrl);

            LoaderRegister.Register(this);

            return ret;
        }
    }
}
