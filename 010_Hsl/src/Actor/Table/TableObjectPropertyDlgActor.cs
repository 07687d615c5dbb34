/*
 * The constructor only sets WorkspaceId to "IDC_ObjectProperty"; the rest comes from
 * HslWorkspaceViewActor.
 */
namespace Hsl.Actor.Table
{
    class TableObjectPropertyDlgActor : HslWorkspaceViewActor
    {
        public TableObjectPropertyDlgActor()
        {
            WorkspaceId = "IDC_ObjectProperty";
        }
    }
}
