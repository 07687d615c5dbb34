using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Hsl.Controls.Widget
{
    /// <summary> A page added to the thumbnail selection. </summary>
    public class HslAddSelectPageEventArgs : EventArgs
    {
        public object PageGuid { get; set; }
        public object Type { get; set; }
    }
}
