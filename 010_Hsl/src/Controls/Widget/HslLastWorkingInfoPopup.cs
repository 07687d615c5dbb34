using System;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using HslAppModule;

using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Hsl.Controls.Widget
{
    /// <summary>
    /// Popup that offers to go back to the slide last worked on: a click raises ChangePage, and the
    /// pointer over it asks for the hand cursor through ChangeCursor.
    /// </summary>
    public class HslLastWorkingInfoPopup : Popup, IDisposable
    {
        public delegate void ChangeCursorHandler(object sender, HslChangeCursorEventArgs e);

        public event EventHandler ChangePage;
        public event ChangeCursorHandler ChangeCursor;

        public HslLastWorkingInfoPopup()
        {
            InfoCtrl = new HslLastWorkingInfoCtrl();
            InfoCtrl.Click += InfoCtrl_Click;
            InfoCtrl.MouseEnter += InfoCtrl_MouseEnter;
            Child = InfoCtrl;
        }

        public HslLastWorkingInfoCtrl InfoCtrl { get; private set; }

        public void Dispose()
        {
            InfoCtrl.Click -= InfoCtrl_Click;
            InfoCtrl.MouseEnter -= InfoCtrl_MouseEnter;
            IsOpen = false;
        }

        private void InfoCtrl_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (ChangePage != null)
                ChangePage(this, EventArgs.Empty);
        }

        private void InfoCtrl_MouseEnter(object sender, MouseEventArgs e)
        {
            if (ChangeCursor != null)
                ChangeCursor(InfoCtrl, new HslChangeCursorEventArgs("HandFinger"));
        }
    }
}
