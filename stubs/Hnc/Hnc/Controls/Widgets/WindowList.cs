// Stand-in for the vendor framework's WindowList (the list of open document windows).
namespace Hnc.Controls.Widgets
{
    public class WindowList : List
    {
        public WindowList() { }
        public WindowList(Hnc.Controls.Engine engine) : base(engine) { }
        public void Clear() { RemoveAll(); }
        public void SetWindowList(System.Collections.Generic.Dictionary<string, Hnc.Controls.Views.FrameWindow> frames, bool isSorted) { RemoveAll(); Children.Clear(); foreach (System.Collections.Generic.KeyValuePair<string, Hnc.Controls.Views.FrameWindow> frame in frames) { AddItem(new Hnc.Controls.Data(frame.Key) { Tag = frame.Value }); Children.Add(new WindowListItem { Id = frame.Key, Caption = frame.Value.Title }); } }
        public System.Collections.Generic.List<WindowListItem> Children { get; } = new System.Collections.Generic.List<WindowListItem>();
        public void SetWindowList(System.Collections.Generic.Dictionary<string, Hnc.Controls.Views.FrameWindow> frames) { SetWindowList(frames, false); }
        // The id (document path or title) of the chosen window.
        public string SelectedId { get { Hnc.Controls.Data data = GetItemAt(SelectedIndex); return data == null ? null : data.Caption; } }
    }
}
