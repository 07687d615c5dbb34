using System.Windows.Controls;
using System.Windows.Data;
using Hsl.Controls.ViewModel;

using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Hsl.Controls.Widget
{
    /// <summary>
    /// Content of the last-working-position popup: the slide name and the date, bound to ViewModel.
    /// </summary>
    public class HslLastWorkingInfoCtrl : Button
    {
        public HslLastWorkingInfoCtrl()
        {
            ViewModel = new HslLastWorkingInfoViewModel();
            DataContext = ViewModel;

            StackPanel panel = new StackPanel();
            TextBlock slideName = new TextBlock();
            slideName.SetBinding(TextBlock.TextProperty, new Binding("SlideName"));
            TextBlock lastWorkingDate = new TextBlock();
            lastWorkingDate.SetBinding(TextBlock.TextProperty, new Binding("LastWorkingDate"));
            panel.Children.Add(slideName);
            panel.Children.Add(lastWorkingDate);
            Content = panel;
        }

        public HslLastWorkingInfoViewModel ViewModel { get; private set; }
    }
}
