using System.Windows;
using System.Windows.Controls;

namespace SmartInput.View
{
    /// <summary>
    /// Progress of an incoming transfer: bytes of a single file or the count of files in a batch.
    /// </summary>
    internal class ReceiveProgressDlg : Window
    {
        private ProgressBar progress = new ProgressBar();
        private TextBlock status = new TextBlock();

        public ReceiveProgressDlg(long dataSize, string deviceName)
        {
            Title = deviceName;
            Width = 360;
            SizeToContent = SizeToContent.Height;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            progress.Maximum = dataSize;
            progress.Height = 18;
            StackPanel panel = new StackPanel { Margin = new Thickness(12) };
            panel.Children.Add(status);
            panel.Children.Add(progress);
            Content = panel;
        }

        public void UpdateProgress(long value, bool isByte)
        {
            progress.Value = value;
            status.Text = value + " / " + progress.Maximum + (isByte ? " bytes" : "");
        }
    }
}
