using System;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Shapes;

namespace Hsl.Controls.HslVideoPlayer
{
    /// <summary>
    /// Trim slider of HslVideoPlayer: a playhead (the slider's value) between a start and an end
    /// handle, all in seconds of the clip.
    /// </summary>
    public class HslVideoSlider : Slider
    {
        public Thumb StartPosition = new Thumb { Width = 6 };
        public Thumb EndPosition = new Thumb { Width = 6 };
        public Thumb Thumb = new Thumb { Width = 6 };
        private readonly Line middleLine = new Line();

        public double TotalSeconds { get { return Maximum; } set { Maximum = value; if (EndSecondsValue == 0) EndSecondsValue = value; } }
        public double StartSecondsValue { get; set; }
        public double EndSecondsValue { get; set; }
        public double ValueSeconds { get { return Value; } set { Value = value; } }

        /// <summary> Moves the line that marks the kept part to span the start and end handles. </summary>
        public void UpdateMiddleLine()
        {
            if (Maximum <= 0)
                return;
            middleLine.X1 = ActualWidth * StartSecondsValue / Maximum;
            middleLine.X2 = ActualWidth * EndSecondsValue / Maximum;
        }
    }
}
