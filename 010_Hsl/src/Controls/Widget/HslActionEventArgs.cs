using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Hsl.Controls.Widget
{
    /// <summary> A command a thumbnail view asks to run. </summary>
    public class HslActionEventArgs : EventArgs
    {
        public string Command { get; set; }
    }
}
