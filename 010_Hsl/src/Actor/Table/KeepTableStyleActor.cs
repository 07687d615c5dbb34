/*
 * Adds no members; all of its behavior is inherited from HslSelectEditableActor.
 */
namespace Hsl.Actor.Table
{
    class KeepTableStyleActor : HslSelectEditableActor
    {
    }
}
