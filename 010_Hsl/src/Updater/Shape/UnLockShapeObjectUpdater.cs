/*
 * Adds no behavior of its own; everything comes from HslUpdater.
 */
namespace Hsl.Updater.Shape
{
    class UnLockShapeObjectUpdater : HslUpdater
    {
        public UnLockShapeObjectUpdater() : base()
        {
        }
    }
}
