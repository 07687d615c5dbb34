/*
 * Reuses the shape bevel option actor for pictures, with nothing changed.
 */
namespace Hsl.Actor.Picture
{
    using HslAppModule;

    internal class PictureBevelOptionDlgActor : Shape.ShapeBevelOptionDlgActor
    {
        public PictureBevelOptionDlgActor() : base()
        {
        }
    }
}
