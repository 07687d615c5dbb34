/*
 * Wraps a Windows Forms tray icon whose tooltip and balloon title come from the application's
 * resources. The icon starts hidden and becomes visible through Visible(true) or OnNotify. SetText
 * adds an optional second tooltip line under the title.
 */
using System.Windows;
using System.Windows.Forms;
using System.Windows.Threading;
using Talretec.Update.Control;
using Talretec.UpdateService.Task.TaskItem;
using Talretec.UpdateService;

namespace CydaTix
{
	internal class UpdateTray
	{
		private NotifyIcon notifyIcon = new NotifyIcon();
		private ContextMenu menu;
		/// <summary>
		/// Passed to ShowBalloonTip, which takes its timeout in milliseconds.
		/// </summary>
		private readonly int BALLOON_TIMEOUT = 5;
		public UpdateTray()
		{
			menu = new ContextMenu();
			notifyIcon.Icon = CydaTix.Properties.Resources.TrayIcon;
			notifyIcon.BalloonTipTitle = CydaTix.Properties.Resources.CydaTix_Title;
			notifyIcon.BalloonTipIcon = ToolTipIcon.Info;
			notifyIcon.Visible = false;
			notifyIcon.ContextMenu = menu;
			notifyIcon.Text = CydaTix.Properties.Resources.CydaTix_Title;
		}

		public void Visible(bool visible)
		{
			notifyIcon.Visible = visible;
		}

		public void SetText(string text)
		{
			var title = CydaTix.Properties.Resources.CydaTix_Title;
			// Null or empty text leaves just the title, with no trailing newline.
			if (string.IsNullOrEmpty(text))
			{
				notifyIcon.Text = title;
				return;
			}
			notifyIcon.Text = title + "\n" + text;
		}

		public void OnNotify(NotifyType type)
		{
			notifyIcon.Visible = true;
			notifyIcon.BalloonTipText = CydaTix.Properties.Resources.CydaTix_Title;
			notifyIcon.ShowBalloonTip(BALLOON_TIMEOUT); // 보여주기만 함
		}
	}
}
