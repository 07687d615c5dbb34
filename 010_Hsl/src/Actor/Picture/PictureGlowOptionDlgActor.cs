/*
 * Reuses the shape glow option actor for pictures, with nothing changed.
 */
namespace Hsl.Actor.Picture
{
    using HslAppModule;

    internal class PictureGlowOptionDlgActor : Shape.ShapeGlowOptionDlgActor
    {
        public PictureGlowOptionDlgActor() : base()
        {
        }
    }
}
