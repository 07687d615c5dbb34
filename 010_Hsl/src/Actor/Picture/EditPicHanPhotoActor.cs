/*
 * Declares an HslActor subclass that overrides and adds no members.
 */
namespace Hsl.Actor.Picture
{
    using HslAppModule;

    internal class EditPicHanPhotoActor : HslActor
    {
        public EditPicHanPhotoActor()
        {
        }
    }
}
