using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Hsl.Controls.Widget
{
    /// <summary> A slide section expanded or collapsed in a thumbnail view. </summary>
    public class HslSectionExpandedEventArgs : EventArgs
    {
        public object IsExpanded { get; set; }
        public uint SectionIndex { get; set; }
    }
}
