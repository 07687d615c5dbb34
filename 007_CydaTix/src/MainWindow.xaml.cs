/*
 * A small popup window stays hidden until an update notification arrives, then offers a download
 * and, once that finishes, a run of the update. The constructor exits if another process with the
 * same executable name exists. It then starts a thread-pool loop that calls WaitNotify again and
 * again, and shows the window on the UI thread whenever the result carries the Update flag. The
 * download and run buttons execute task items on pool threads and send progress and panel changes
 * back through the dispatcher.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Media;
using System.Windows;
using System.Threading;
using System.Windows.Input;
using System.Reflection;
using System.Windows.Markup;
using Talretec.Update.Control;
using Talretec.UpdateService;
using Talretec.UpdateService.Task; 
using Talretec.UpdateService.Task.TaskItem;

namespace CydaTix
{
	/// <summary>
	/// MainWindow.xaml에 대한 상호 작용 논리
	/// </summary>

	public partial class MainWindow : Window, IComponentConnector
	{
		private static UpdateMain updateServer = new UpdateMain();
		private static UpdateTray tray = new UpdateTray();
		/// <summary>
		/// Time the window was constructed; WaitNotify never lets TWaitS2TNotify.LastCheck stay
		/// earlier than this.
		/// </summary>
		public static DateTime start;
		public static Mutex mutex = new Mutex();

		public MainWindow()
		{
			// Runs before InitializeComponent, so a duplicate instance exits before any window or
			// background loop exists.
			CheckProcess();

			InitializeComponent();
			// Set before the loop below is queued, since WaitNotify reads it on the first pass.
			start = DateTime.Now;
			// Puts the window flush with the bottom-right corner of the work area; for example, a
			// right edge of 1920 and a width of 400 give Left 1520.
			Left = SystemParameters.WorkArea.Right - Width;
			Top = SystemParameters.WorkArea.Bottom - Height;

			InitStrings();  // 언어 초기화

			this.Visibility = Visibility.Hidden;
			// The loop runs for the life of the process; UI changes go through Dispatcher.Invoke
			// because WPF controls may only be touched from the thread that owns them.
			ThreadPool.QueueUserWorkItem(
					arg =>
					{
						while (true)
						{
							DebugWriter.WriteLine("start waiting");
							var result = WaitNotify();
							var notifyData = (UpdateNotifyData)result.TaskResult;
							DebugWriter.WriteLine("notifyData: " + notifyData);
							if (FlagUtil.HasFlag(notifyData, UpdateNotifyData.Update))
							{
								Application.Current.Dispatcher.Invoke(
										new Action(() =>  // 언어 초기화
										{
											// Resets text, panels and progress, so a window left
											// in the ready-to-update state shows the download step
											// again.
											InitStrings();
											this.Visibility = Visibility.Visible;
											this.Activate();
										})
										);
							}
						}
					}
				);
		}

		private void CheckProcess()
		{
			var exeLocation = Assembly.GetEntryAssembly().Location;
			var exeName = Path.GetFileNameWithoutExtension(exeLocation); // 이름이 같으면 실행하지 못하도록 !!!
																		 // 이름으로 App을 구별하므로 이름이 같으면 실행할 수 없게함!
			var procList = Process.GetProcessesByName(exeName);
			// GetProcessesByName includes this process, so a count above one means another
			// instance with the same name is running.
			var count = procList.Count();
			if (count > 1)
			{
				DebugWriter.WriteLine(string.Format("another {0} is running", exeName));
				Environment.Exit(0);
			}
		}

		public void InitStrings()
		{
			TitleText.Text = CydaTix.Properties.Resources.CydaTix_Title;
			DescText.Text = CydaTix.Properties.Resources.Message_NewUpdate;
			UpdateButton.Content = CydaTix.Properties.Resources.Button_Update;
			DownloadButton.Content = CydaTix.Properties.Resources.Button_Download;
			CancelDownloadButton.Content = CydaTix.Properties.Resources.Button_Cancel;
			CancelUpdateButton.Content = CydaTix.Properties.Resources.Button_Cancel;

			// Leaves the window in its initial state: download buttons shown, update buttons
			// hidden, progress cleared and hidden.
			UpdateButtonPanel.Visibility = Visibility.Hidden;
			DownloadButtonPanel.Visibility = Visibility.Visible;

			ProgressBar.Value = 0;
			ProgressBar.Visibility = Visibility.Hidden;
		}

		public void Window_MouseDown(object sender, EventArgs e)
		{
			DragMove();
		}
		public void MinimizeButtonDown(object sender, EventArgs e)
		{
			// Only hides the window; the process and the notification loop keep running, so a
			// later Update notification shows it again.
			this.Visibility = Visibility.Hidden;
		}

		public void CloseButtonDown(object sender, EventArgs e)
		{
			// Same as minimizing: hides rather than closes.
			this.Visibility = Visibility.Hidden;
		}

		private void DownloadButtonClick(object sender, EventArgs e)
		{
			// Three steps: 1 before the download, 2 after Execute returns, then Maximum when the
			// completion handler runs.
			ProgressBar.Maximum = 3;
			ProgressBar.Visibility = Visibility.Visible;
			ThreadPool.QueueUserWorkItem(
				arg =>
				{
					Application.Current.Dispatcher.Invoke(new Action(() => {
						ProgressBar.Value = 1;
					}));
					// Runs on the pool thread so the window stays responsive while the download
					// executes.
					UpdateTaskItem taskItem = new TDownload();
					taskItem.Execute();

					Application.Current.Dispatcher.Invoke(new Action(() => {
						ProgressBar.Value = 2;
					}));

					Application.Current.Dispatcher.Invoke(new Action(() => {
						ProgressBar.Value = ProgressBar.Maximum;
						// Called inside the dispatcher callback because it changes visibility,
						// position and panels.
						OnDownloadComplete();
					}));
				}
			);
		}

		private void UpdateButtonClick(object sender, EventArgs e)
		{
			this.Visibility = Visibility.Hidden; // 버튼을 누르면 창을 닫는다!
			ThreadPool.QueueUserWorkItem(
				arg =>
				{
					UpdateTaskItem taskItem = new TRunTalretecStudio();
					taskItem.Execute();
				}
			);

		}
		private void OnDownloadComplete()
		{
			// Repositions only when hidden, so a window the user dragged while visible keeps its
			// place.
			if (this.Visibility == Visibility.Hidden)
			{
				Left = SystemParameters.WorkArea.Right - Width;  // 여기서도 위치를 잡을 수 있도록 .
				Top = SystemParameters.WorkArea.Bottom - Height;
				this.Visibility = Visibility.Visible; // 창을 무조건 보여준다!
				this.Activate();
			}
			DescText.Text = CydaTix.Properties.Resources.Message_UpdateReady;
			UpdateButtonPanel.Visibility = Visibility.Visible;
			DownloadButtonPanel.Visibility = Visibility.Hidden;
		}

		private void CancelButtonClick(object sender, EventArgs e)
		{
			this.Visibility = Visibility.Hidden;
		}
		/// <summary>
		/// The hover, leave and press handlers each set all three brushes, so whichever ran last
		/// decides the button's whole look; a new BrushConverter parses the ARGB hex strings each
		/// time.
		/// </summary>
		private void Button_MouseEnter(Object sender, MouseEventArgs e)
		{
			Button btn = (Button)sender;
			var convert = new BrushConverter();
			btn.BorderBrush = (Brush)convert.ConvertFrom("#FF96A6CD");
			btn.Background = (Brush)convert.ConvertFrom("#FFE2E6F1");
			btn.Foreground = (Brush)convert.ConvertFrom("#FF335095");
		}
		private void Button_MouseLeave(Object sender, MouseEventArgs e)
		{
			Button btn = (Button)sender;
			var convert = new BrushConverter();
			btn.BorderBrush = (Brush)convert.ConvertFrom("#FFCCCCCC");
			btn.Background = (Brush)convert.ConvertFrom("#FFFFFFFF");
			btn.Foreground = (Brush)convert.ConvertFrom("#FF000000");
		}
		private void Button_MouseDown(Object sender, MouseButtonEventArgs e)
		{
			Button btn = (Button)sender;
			var convert = new BrushConverter();
			btn.BorderBrush = (Brush)convert.ConvertFrom("#FF3E62BB");
			btn.Background = (Brush)convert.ConvertFrom("#FF4C73D5");
			btn.Foreground = (Brush)convert.ConvertFrom("#FFFFFFFF");
		}
		/// <summary>
		/// Executes the item and logs its status and any exception; with a null item it runs
		/// nothing and returns null.
		/// </summary>
		public static UpdateTaskItemResult RunTaskItem(IUpdateTaskItem taskItem)
		{
			UpdateTaskItemResult result = null;
			if (taskItem != null)
			{
				result = taskItem.Execute();
				DebugWriter.WriteLine("result: " + result.Status);
				if (result.HasFlag(TaskStatus.Error) || result.Exception != null)
				{
					if (result.Exception != null)
					{
						DebugWriter.WriteLine(result.Exception.ToString());
					}
				}
			}
			return result;
		}
		// 이벤트를 기다린다
		public static UpdateTaskItemResult WaitNotify()
		{
			DebugWriter.WriteLine("TWaitNotify");
			// The clamp below only moves LastCheck forward: an earlier value is raised to start, a
			// later one is kept.
			TWaitS2TNotify taskItem = new TWaitS2TNotify();

			// 아직 update되지 않는 Notify는 알려줄 필요가 없다.
			if (TWaitS2TNotify.LastCheck < start)
				TWaitS2TNotify.LastCheck = start;

			var result = ((UpdateTaskItem)taskItem).Execute();
			DebugWriter.WriteLine("TWaitNotify End");
			return result;
		}
	}
}
