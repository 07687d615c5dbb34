/*
 * Declares an HslActor subclass with no members of its own.
 */
namespace Hsl.Actor.Picture
{
    using HslAppModule;

    internal class PictureCropActor : HslActor
    {
        public PictureCropActor()
        {
        }
    }
}
