/*
 * Dialog actor with no members; all of its behavior comes from HclDlgActor.
 */
namespace Hcl.Actor.Data
{
    internal class DataFilterCustomDlgActor : HclDlgActor { }
}
