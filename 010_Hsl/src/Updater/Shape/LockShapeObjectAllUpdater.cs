/*
 * Adds no behavior of its own; everything comes from HslUpdater.
 */
namespace Hsl.Updater.Shape
{
    class LockShapeObjectAllUpdater : HslUpdater
    {
        public LockShapeObjectAllUpdater() : base()
        {
        }
    }
}
