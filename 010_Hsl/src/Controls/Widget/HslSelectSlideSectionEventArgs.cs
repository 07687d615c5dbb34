using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Hsl.Controls.Widget
{
    /// <summary> A slide section selected in a thumbnail view. </summary>
    public class HslSelectSlideSectionEventArgs : EventArgs
    {
        public uint SectionIndex { get; set; }
    }
}
