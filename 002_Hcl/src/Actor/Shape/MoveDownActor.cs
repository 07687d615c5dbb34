/*
 * Empty HclParamActor subclass; all of its behaviour comes from the base.
 */
namespace Hcl.Actor.Shape
{
    class MoveDownActor
        : HclParamActor
    {
    }
}
