/*
 * An HslActor subclass whose behavior comes wholly from its base.
 */
namespace Hsl.Actor.Picture
{
    using HslAppModule;
    using Hsl.Define;

    internal class EditAlbumMakerPicHanPhotoActor : HslActor
    {
        public EditAlbumMakerPicHanPhotoActor()
        {
        }
    }
}
