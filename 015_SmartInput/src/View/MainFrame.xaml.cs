using System;
using System.Windows;
using System.Windows.Forms;
using SmartInput.Actor;
using SmartInput.Dlg;

namespace SmartInput.View
{
    /// <summary>
    /// The main view: connection status, disconnect, settings, the explorer area, and the tray icon
    /// the window hides to.
    /// </summary>
    public partial class MainFrame : System.Windows.Controls.UserControl
    {
        public event EventHandler frameExitEvent;

        private NotifyIcon trayIcon = new NotifyIcon();

        public MainFrame()
        {
            InitializeComponent();

            trayIcon.Icon = System.Drawing.SystemIcons.Application;
            trayIcon.Text = "SmartInput";
            trayIcon.ContextMenu = new ContextMenu(new MenuItem[] {
                new MenuItem("열기", (s, e) => ShowFrame()),
                new MenuItem("설정", (s, e) => ShowConfig()),
                new MenuItem("정보", (s, e) => new AboutDlgActor().Run(null)),
                new MenuItem("도움말", (s, e) => new HelpDlgActor().Run(null)),
                new MenuItem("종료", (s, e) => frameExitEvent?.Invoke(this, EventArgs.Empty)) });
            trayIcon.DoubleClick += (s, e) => ShowFrame();
            trayIcon.Visible = true;
        }

        private void ShowFrame()
        {
            App.Instance.SmartInputFrame.Show();
            App.Instance.SmartInputFrame.Normalize();
            App.Instance.SmartInputFrame.Activate();
        }

        private void ShowConfig()
        {
            new ConfigDlg(App.ControlEngine).ShowDialog();
        }

        public void ShowInfo()
        {
            new InfoDlg(App.ControlEngine).ShowDialog();
        }

        private void Disconnect_Click(object sender, RoutedEventArgs e)
        {
            if (App.Instance.HNetworkServerMessanger != null)
                App.Instance.HNetworkServerMessanger.Disconnect();
        }

        private void Config_Click(object sender, RoutedEventArgs e)
        {
            ShowConfig();
        }

        public void FrameActivated()
        {
        }

        public void Deactivated()
        {
        }

        /// <summary>
        /// The tray icon goes with the frame; Dispose takes it off the tray and may run twice.
        /// </summary>
        public void FrameClosed()
        {
            trayIcon.Dispose();
        }
    }
}
