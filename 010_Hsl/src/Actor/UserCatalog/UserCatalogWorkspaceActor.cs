
/*
 * Workspace actor whose constructor sets its workspace id to IDC_UserCatalog.
 */
namespace Hsl.Actor.UserCatalog
{
    class UserCatalogWorkspaceActor : HslWorkspaceViewActor
    {
        public UserCatalogWorkspaceActor()
        {
            WorkspaceId = "IDC_UserCatalog";
        }
    }
}
