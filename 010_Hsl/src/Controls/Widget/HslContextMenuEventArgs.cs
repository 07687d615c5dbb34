using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Hsl.Controls.Widget
{
    /// <summary> The context menu a thumbnail view asks for. </summary>
    public class HslContextMenuEventArgs : EventArgs
    {
        public object ItemType { get; set; }
    }
}
