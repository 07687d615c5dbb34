/*
 * Declares an actor that relies entirely on HslActor, adding nothing.
 */
namespace Hsl.Actor.Format
{
    class ExitTextEditActor : HslActor
    {
    }
}
