// Stand-in for the vendor framework's WorkspaceManager.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Manager
{
    public class WorkspaceManager
    {
        private readonly Dictionary<string, Hnc.Controls.Views.WorkspaceItem> items = new Dictionary<string, Hnc.Controls.Views.WorkspaceItem>();
        private readonly List<string> savedOpening = new List<string>();
        public bool IsValid { get; set; } = true;
        public void Add(Hnc.Controls.Views.WorkspaceItem item) { items[item.Id] = item; }
        public Hnc.Controls.Views.WorkspaceItem Find(string id) { Hnc.Controls.Views.WorkspaceItem item; return id != null && items.TryGetValue(id, out item) ? item : null; }
        public Hnc.Controls.Views.View Find(string id, bool descendant) { Hnc.Controls.Views.WorkspaceItem item = Find(id); if (item != null) return item; foreach (Hnc.Controls.Views.WorkspaceItem workspace in items.Values) { Hnc.Controls.Views.View found = workspace.Find(id, descendant) as Hnc.Controls.Views.View; if (found != null) return found; } return null; }
        public HashSet<string> DisabledWorkspaces { get; } = new HashSet<string>();
        public bool IsDisableWorkspace(string id) { return DisabledWorkspaces.Contains(id); }
        public void SaveOpeningWorkspacesId() { savedOpening.Clear(); foreach (Hnc.Controls.Views.WorkspaceItem item in items.Values) if (item.Visibility == Hnc.Controls.AttrType.Visibility.Visible) savedOpening.Add(item.Id); }
        public void CloseAllWorkspaces() { foreach (Hnc.Controls.Views.WorkspaceItem item in items.Values) item.Visibility = Hnc.Controls.AttrType.Visibility.Collapsed; }
        public void OpenSavedWorkspace() { foreach (string id in savedOpening) { Hnc.Controls.Views.WorkspaceItem item = Find(id); if (item != null) item.Visibility = Hnc.Controls.AttrType.Visibility.Visible; } }
        public void LoadSerializedWorkspace() { }
        public event System.Windows.Input.MouseEventHandler EdgeDragEnd;
        public event System.Windows.Input.MouseEventHandler EdgeDragStart;
    }
}
