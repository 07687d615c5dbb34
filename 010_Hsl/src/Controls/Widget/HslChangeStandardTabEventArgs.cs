using System;

namespace Hsl.Controls.Widget
{
    /// <summary> A ruler mark being moved: its device position. </summary>
    public class HslChangeStandardTabEventArgs : EventArgs
    {
        public double Position { get; set; }
        public int Index { get; set; }
        public bool Handled { get; set; }
        
    }
}
