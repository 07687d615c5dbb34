/*
 * Empty HclParamActor subclass; the base class supplies all of its behaviour.
 */
namespace Hcl.Actor.Tool
{
    class UploadFacebookDlgActor
        : HclParamActor
    {
    }
}
