/*
 * Declares an HslActor subclass with no members of its own.
 */
namespace Hsl.Actor.Picture
{
    using HslAppModule;

    internal class BrightnessNoneActor : HslActor
    {
        public BrightnessNoneActor()
        {
        }
    }
}
