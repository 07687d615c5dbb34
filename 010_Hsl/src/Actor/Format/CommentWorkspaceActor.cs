/*
 * Workspace view actor whose constructor sets its workspace id to IDC_Comment.
 */
namespace Hsl.Actor.Format
{
    internal class CommentWorkspaceActor : HslWorkspaceViewActor
    {
        public CommentWorkspaceActor()
        {
            WorkspaceId = "IDC_Comment";
        }
    }
}
