/*
 * Declares CursorLightActor and CursorMouseActor, two HslActor subclasses that add no members.
 */
namespace Hsl.Actor.SlideShow
{
    using Hnc.Controls;
    using HslAppModule;

    class CursorLightActor : HslActor
    {
    }

    class CursorMouseActor : HslActor
    {
    }
}
