/*
 * Two parameter actors with no members; all of their behavior comes from HclParamActor.
 */
namespace Hcl.Actor.Data
{
    internal class AutoDataFilterActor : HclParamActor { }
    internal class ShowAllDataFilterActor : HclParamActor { }
}
