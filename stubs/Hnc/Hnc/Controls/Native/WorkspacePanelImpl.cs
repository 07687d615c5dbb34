// Stand-in for the vendor framework's WorkspacePanelImpl: the native panel that hosts the side workspaces.
namespace Hnc.Controls.Native
{
    public class WorkspacePanelImpl : System.Windows.Controls.DockPanel
    {
    }
}
