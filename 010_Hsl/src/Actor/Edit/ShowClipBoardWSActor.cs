/*
 * Sets the workspace id to "IDC_ClipboardWorkspace"; all other behavior is inherited.
 */
namespace Hsl.Actor.Edit
{
    using Hsl;

    internal class ShowClipBoardWSActor : HslWorkspaceViewActor
    {
        public ShowClipBoardWSActor()
        {
            base.WorkspaceId = "IDC_ClipboardWorkspace";
        }
    }
}
