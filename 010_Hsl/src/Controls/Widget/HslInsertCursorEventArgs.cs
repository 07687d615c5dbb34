using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Hsl.Controls.Widget
{
    /// <summary> Where the insert cursor of a thumbnail view is. </summary>
    public class HslInsertCursorEventArgs : EventArgs
    {
        public object IsValid { get; set; }
        public uint SectionIndex { get; set; }
        public object ThumbnailIndex { get; set; }
    }
}
