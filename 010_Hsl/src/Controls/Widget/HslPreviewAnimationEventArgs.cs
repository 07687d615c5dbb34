using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Hsl.Controls.Widget
{
    /// <summary> A page whose animation a thumbnail view asks to preview. </summary>
    public class HslPreviewAnimationEventArgs : EventArgs
    {
        public object PageIndex { get; set; }
    }
}
