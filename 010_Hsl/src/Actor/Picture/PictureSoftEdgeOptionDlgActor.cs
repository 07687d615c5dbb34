/*
 * Reuses the shape soft-edge option actor for pictures, with nothing changed.
 */
namespace Hsl.Actor.Picture
{
    using HslAppModule;

    internal class PictureSoftEdgeOptionDlgActor : Shape.ShapeSoftEdgeOptionDlgActor
    {
        public PictureSoftEdgeOptionDlgActor() : base()
        {
        }
    }
}
