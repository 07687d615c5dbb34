/*
 * Reuses the shape 3-D rotation option actor for pictures, with nothing changed.
 */
namespace Hsl.Actor.Picture
{
    using HslAppModule;

    internal class PictureRotation3DOptionDlgActor : Shape.ShapeRotation3DOptionDlgActor
    {
        public PictureRotation3DOptionDlgActor() : base()
        {
        }
    }
}
