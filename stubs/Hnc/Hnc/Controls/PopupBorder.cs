// Stand-in for the vendor framework's PopupBorder (the frame of a drop-down popup, which caches its measured height).
namespace Hnc.Controls
{
    public class PopupBorder : System.Windows.Controls.Border
    {
        public bool IsClearedForMeasure { get; set; }

        public void ResetHeightMeasure()
        {
            IsClearedForMeasure = true;
            InvalidateMeasure();
        }
    }
}
