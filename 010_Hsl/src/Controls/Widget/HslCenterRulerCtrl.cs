using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Hsl.Controls.Widget
{
    /// <summary> The ruler corner control; a left click on it raises MouseLeftButtonDownEventHandler. </summary>
    public class HslCenterRulerCtrl : System.Windows.Controls.UserControl, IDisposable
    {
        public event MouseButtonEventHandler MouseLeftButtonDownEventHandler;
        public Hsl.Controls.ViewModel.HslRulerCtrlViewModel ViewModel { get; } = new Hsl.Controls.ViewModel.HslRulerCtrlViewModel();
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            if (MouseLeftButtonDownEventHandler != null)
                MouseLeftButtonDownEventHandler(this, e);
        }

        public void Dispose()
        {
            Content = null;
        }
    }
}
