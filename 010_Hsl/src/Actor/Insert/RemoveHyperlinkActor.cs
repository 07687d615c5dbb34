/*
 * Declares an actor with no members; all its behavior comes from HslActor.
 */
using HslAppModule;
using HncParameterSetModule;
using HncOfficeModule;
using Hsl.Define;

namespace Hsl.Actor.Insert
{
    class RemoveHyperlinkActor : HslActor
    {
    }
}
