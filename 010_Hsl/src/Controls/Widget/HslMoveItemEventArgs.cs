using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Hsl.Controls.Widget
{
    /// <summary> A thumbnail dragged to a new place: where it goes and in which section. </summary>
    public class HslMoveItemEventArgs : EventArgs
    {
        public bool IsMaster { get; set; }
        public uint MoveIndex { get; set; }
        public uint SectionIndex { get; set; }
    }
}
