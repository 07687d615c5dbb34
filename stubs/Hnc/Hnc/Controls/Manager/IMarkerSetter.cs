// Stand-in for the vendor framework's IMarkerSetter: hands the engine's marker to actors, dialogs and workspace items.
namespace Hnc.Controls.Manager
{
    public interface IMarkerSetter
    {
        void SetMarker(Hnc.Controls.IActor actor, object marker);
        void SetMarkerToDlg(Hnc.Controls.Views.Dialog dlg, object marker);
        void SetMarkerToWorkspaceItem(Hnc.Controls.Views.WorkspaceItem workspaceItem, object marker);
    }
}
