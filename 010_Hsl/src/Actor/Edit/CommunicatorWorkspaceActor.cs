/*
 * Sets the workspace id to "IDC_Communicator" in the constructor; all other workspace-view
 * behavior is inherited.
 */
namespace Hsl.Actor.Edit
{
    using global::HncParameterSetModule;
    using Hsl;

    internal class CommunicatorWorkspaceActor : HslWorkspaceViewActor
    {
        public CommunicatorWorkspaceActor()
        {
            base.WorkspaceId = "IDC_Communicator";
        }
    }
}
