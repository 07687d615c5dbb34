/*
 * Declares an actor with no members, so all its behavior comes from HslActor.
 */
using HslAppModule;

namespace Hsl.Actor.Background
{
    internal class BackgroundColorAutoActor : HslActor
    {
    }
}
