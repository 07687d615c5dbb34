/*
 * Adds nothing to HslActor, so every behavior here is inherited.
 */
namespace Hsl.Actor.Picture
{
    using HslAppModule;

    internal class ImagePathCropActor : HslActor
    {
        public ImagePathCropActor()
        {
        }
    }
}
