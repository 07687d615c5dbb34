/*
 * Empty HclDlgActor subclass; all of its behaviour comes from the base.
 */
namespace Hcl.Actor.Tool
{
    class ThesaurusDlgActor
        : HclDlgActor
    {
    }
}
