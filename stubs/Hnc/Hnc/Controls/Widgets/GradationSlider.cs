// Stand-in for the vendor framework's GradationSlider.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Widgets
{
    public class GradationSlider : Widget
    {
        public GradationSlider() { }
        public GradationSlider(Hnc.Controls.Engine engine) : base(engine) { }
        public void AddGradientStop() { }
        public GradientStopData[] GetGradientStops() { return default(GradientStopData[]); }
        public int GetSelectedGradientStopIndex() { return default(int); }
        public void RemoveGradientStop() { }
        public event System.Windows.RoutedEventHandler SelectionChanged;
        public void SetSelectedGradientStopIndex(object selectedIndex) { }
        private GradientStopData[] gradientStopsData;
        public void SetGradientStopsData(GradientStopData[] stops) { gradientStopsData = stops; }
        public int MaxGradientStops { get; set; }
        public int MinGradientStops { get; set; }
    }
}
