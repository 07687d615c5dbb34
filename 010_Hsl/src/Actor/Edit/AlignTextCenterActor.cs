/*
 * Declares an actor with no members of its own; HslActor supplies everything.
 */
namespace Hsl.Actor.Edit
{
    using global::HncParameterSetModule;
    using Hsl;

    internal class AlignTextCenterActor : HslActor
    {
    }
}
