/*
 * Sets the workspace id to "IDC_PlugIn"; all other behavior is inherited.
 */
namespace Hsl.Actor.Edit
{
    using global::HncParameterSetModule;
    using Hsl;

    internal class PlugInWorkspaceActor : HslWorkspaceViewActor
    {
        public PlugInWorkspaceActor()
        {
            base.WorkspaceId = "IDC_PlugIn";
        }
    }
}
