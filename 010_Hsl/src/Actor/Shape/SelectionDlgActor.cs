/*
 * A workspace toggle actor bound to the IDC_ObjectSelection workspace.
 */
namespace Hsl.Actor.Shape
{
    using HslAppModule;

    internal class SelectionDlgActor : HslWorkspaceToggleActor
    {
        public SelectionDlgActor()
        {
            this.WorkspaceId = "IDC_ObjectSelection";
        }
    }
}
