/*
 * Empty HclParamActor subclass; all of its behaviour comes from the base.
 */
namespace Hcl.Actor.Tool
{
    class FileFinderDlgActor
        : HclParamActor
    {
    }
}
