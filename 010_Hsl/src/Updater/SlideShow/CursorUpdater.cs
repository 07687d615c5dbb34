/*
 * Checkable updaters for the slide-show pointer choices. CursorBaseUpdater reports a widget as
 * checked when the current frame's cursor type equals the CursorType its subclass set in the
 * constructor. As a result, only the item matching the active cursor reads as checked. The eight
 * subclasses do nothing but assign their cursor type, the pen pointer included.
 * SpotlightZoomInUpdater and EraseStampUpdater are plain updaters with no logic of their own.
 */
using Hsl.Define;

namespace Hsl.Updater.SlideShow
{
    abstract class CursorBaseUpdater : HslCheckableUpdater
    {
        /// <summary>
        /// Assigned once in each subclass constructor; a subclass that never sets it compares
        /// against the enum's default value.
        /// </summary>
        protected HslDef.HslSlideShowCursorType CursorType { get; set; }

        protected override bool OnIsChecked()
        {
            var frm = HslApp.Instance.Current;
            // Without a current frame every cursor item reads as unchecked.
            if (frm == null)
                return false;

            return (frm.GetShowCursorType() == CursorType);
        }
    }

    class CursorAimingPointUpdater : CursorBaseUpdater
    {
        public CursorAimingPointUpdater()
        {
            this.CursorType = HslDef.HslSlideShowCursorType.CursorAimingPoint;
        }
    }
    class CursorTripleChevronsArrowUpdater : CursorBaseUpdater
    {
        public CursorTripleChevronsArrowUpdater()
        {
            this.CursorType = HslDef.HslSlideShowCursorType.CursorTripleChevronsArrow;
        }
    }
    class CursorRedArrowUpdater : CursorBaseUpdater
    {
        public CursorRedArrowUpdater()
        {
            this.CursorType = HslDef.HslSlideShowCursorType.CursorRedArrow;
        }
    }
    class CursorLaserRedUpdater : CursorBaseUpdater
    {
        public CursorLaserRedUpdater()
        {
            this.CursorType = HslDef.HslSlideShowCursorType.CursorLaserRed;
        }
    }
    class CursorLaserBlueUpdater : CursorBaseUpdater
    {
        public CursorLaserBlueUpdater()
        {
            this.CursorType = HslDef.HslSlideShowCursorType.CursorLaserBlue;
        }
    }
    class CursorLaserGreenUpdater : CursorBaseUpdater
    {
        public CursorLaserGreenUpdater()
        {
            this.CursorType = HslDef.HslSlideShowCursorType.CursorLaserGreen;
        }
    }
    class CursorLaserYellowUpdater : CursorBaseUpdater
    {
        public CursorLaserYellowUpdater()
        {
            this.CursorType = HslDef.HslSlideShowCursorType.CursorLaserYellow;
        }
    }
    class PenPointerUpdater : CursorBaseUpdater
    {
        public PenPointerUpdater()
        {
            this.CursorType = HslDef.HslSlideShowCursorType.CursorPenPointer;
        }
    }
    /// <summary>
    /// Plain updater; not part of the cursor check group above.
    /// </summary>
    class SpotlightZoomInUpdater : HslUpdater
    {
        public SpotlightZoomInUpdater() : base()
        {
        }
    }
    class EraseStampUpdater : HslUpdater
    {
        public EraseStampUpdater() : base()
        {
        }
    }
}
