using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using Microsoft.Win32;


using Hnc.Frame;
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Controls.Native;
using System.ComponentModel;

namespace SmartInput {
  class AppStarter {
    [STAThread]
    public static void Main(string[] args) {
      AppFrameWrapper frameWrapper = new AppFrameWrapper();

      frameWrapper.Run(args);
    }
  }

  
  /// <summary>
  /// Process-wide singleton holding the frame window, main view and explorer; the frame fields stay
  /// null until CreateFrame runs.
  /// </summary>
  class App {
    SmartInput.View.MainFrame mainFrame;
    FrameWindow frameWindow;
    SmartInput.View.Explorer explorer;
    /// <summary>
    /// When false, closing the window only hides it to the tray; exit paths set it true so Close
    /// really closes.
    /// </summary>
    bool forceClose = false;

    static App s_Instance;
    public static App Instance {
      get {
        // Lazy creation without locking, so first access is expected from the UI thread only.
        if (s_Instance == null)
          s_Instance = new App();
        return s_Instance;
      }
    }

    public FrameEngine FrameEngine { get; private set; }
    public FrameWindow SmartInputFrame { get { return frameWindow; } }
    public SmartInput.View.MainFrame MainFrame { get { return mainFrame; } }
    public SmartInput.View.Explorer Explorer { get { return explorer; } }

    #region app public proper
    public static FrameManager FrameManager { get { return Instance.FrameEngine.FrameManager; } }
    public static Engine ControlEngine { get { return Instance.FrameEngine.ControlEngine; } }
    public static Hnc.Controls.Manager.ContextMenuManager ContextMenuManager { get { return Instance.FrameEngine.ControlEngine.ContextMenuManager; } }
    #endregion

    int defaultW = 800;
    int defaultH = 500;
    /// <summary>
    /// Private so that Instance is the only way to construct the App.
    /// </summary>
    App() {
      FrameEngine = new FrameEngine(true);
      FrameEngine.ControlEngine.ContextMenuManager =
        new Hnc.Controls.Manager.ContextMenuManager(FrameEngine.ControlEngine);
    }

    void frameWindow_Loaded(FrameWindow frame) {
      if (ConfigData.GetStartWithTrayIcon()) {
        frameWindow.Hide();
        Mouse.OverrideCursor = null;
      }
      else {
        frameWindow.Show();
        // A window restored as minimized is normalized and brought forward; toggling Topmost on
        // then off raises it above other windows without leaving it pinned on top.
        if (frameWindow.GetWindowState() == WindowState.Minimized)  {
            frameWindow.Normalize();
            Application.Current.MainWindow.Activate();
            Application.Current.MainWindow.Topmost = true;
            Application.Current.MainWindow.Topmost = false;

            Application.Current.MainWindow.Focus();

        }
        
      }
      Application.Current.MainWindow.Deactivated += (s, e) => {
        mainFrame.Deactivated();
      };

      // The default size doubles as the minimum size, so the window never shrinks below 800 x 500.
      Application.Current.MainWindow.MinWidth = defaultW;
      Application.Current.MainWindow.MinHeight = defaultH;

    }

    void frameWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
      // Size and state are saved only while visible, since a hidden tray window has nothing worth
      // restoring.
      if (Application.Current.MainWindow.IsVisible)
        ConfigData.SetWindowPos(new double[] { frameWindow.Width, frameWindow.Height, (int)frameWindow.GetWindowState() });

      
      // Unless an exit was requested or ExitWhenClose is set, the close is cancelled and the
      // window goes to the tray instead.
      if (!forceClose) {
        if (!ConfigData.GetExitWhenClose()) {

          frameWindow.Hide();
          Mouse.OverrideCursor = null;

          e.Cancel = true;
        }
      }
    }

    void frameWindow_Closed(FrameWindow frame) {
      if (null != mainFrame)
        mainFrame.FrameClosed();
    }

    void frameWindow_Activated(FrameWindow frame) {
      if (null != mainFrame)
        mainFrame.FrameActivated();
    }

    /// <summary>
    /// Builds the frame, wires its events, restores the saved size and runs the trial check; call
    /// once at startup before any dialog is opened.
    /// </summary>
    public void CreateFrame() {
      frameWindow = FrameEngine.FrameManager.CreateFrame(frameWindow_Closed, false, true);
      frameWindow.Loaded += frameWindow_Loaded;
      frameWindow.Activated += frameWindow_Activated;
      frameWindow.Closed+=frameWindow_Closed;
      frameWindow.Closing+=frameWindow_Closing;

      mainFrame = new SmartInput.View.MainFrame();
      frameWindow.View = mainFrame;

      explorer = new SmartInput.View.Explorer(mainFrame);

      // Exit sets forceClose first so the Closing handler lets the close through instead of hiding
      // the window.
      mainFrame.frameExitEvent += (s, e) => {
        forceClose = true;

        if(frameWindow != null)
          frameWindow.Close();

        Application.Current.Shutdown();
      };


      // The saved value is width, height and window state as doubles; state 2 is compared against
      // the cast WindowState value.
      var curPos = ConfigData.GetWindowPos();
      if (curPos != null) {
        frameWindow.Width = curPos[0];
        frameWindow.Height = curPos[1];
        // When maximized, the restored size is swapped for the defaults so un-maximizing returns
        // to 800 x 500.
        if (curPos.Length > 2 && curPos[2] == 2)
        { 
          frameWindow.Maximize();
          frameWindow.Width = defaultW;
          frameWindow.Height = defaultH;
        }

      }
      else {
        
        frameWindow.Width = defaultW;
        frameWindow.Height = defaultH;
      }
      // GetStartWithTrayIcon always returns true, so the frame always starts minimized and Loaded
      // then hides it.
      if( ConfigData.GetStartWithTrayIcon())
        frameWindow.Minimize();

      frameWindow.Show();
      
      forceClose = false;

      if (ProductConfig.isTrialProduct()) {
        // An expired trial shuts the app down as soon as the trial dialog closes, whatever the
        // user chose.
        if (ProductConfig.isExpired()) {
          SmartInput.Dlg.TrialMessageDlg dlg = new Dlg.TrialMessageDlg(Instance.FrameEngine.ControlEngine);
          dlg.closing += (s, e) =>
          {
            forceClose = true;

            if (frameWindow != null)
              frameWindow.Close();

            Application.Current.Shutdown();
          };
          dlg.ShowDialog();
        }
        else {
          // A trial that is still valid may show the same dialog as a notice only, without closing
          // the app.
          if (ProductConfig.isShowTrialDlg()) {
            var dlg = new Dlg.TrialMessageDlg(Instance.FrameEngine.ControlEngine);
            dlg.ShowDialog();
          }
        }
      }
        
    }

    public void openAboutDlg() {
      if (null != mainFrame)
        mainFrame.ShowInfo();
    }

    public void openHelpDlg() {
      HelpUtil.DoHelp(Instance.FrameEngine.ControlEngine, null, null);
    }




    public View.BluetoothControl HNetworkServerMessanger { get; private set; }
    public void initHNetworkService() {
      // Created at most once; a second call keeps the existing instance.
      if (HNetworkServerMessanger == null)
        HNetworkServerMessanger = new View.BluetoothControl(mainFrame, explorer);
    }

    public void disposeHNetworkService() {
      // Nulled after Dispose so a later init creates a fresh instance.
      if (HNetworkServerMessanger != null) {
        HNetworkServerMessanger.Dispose();
        HNetworkServerMessanger = null;
      }
    }
  }
}
