using Hnc.Controls.Widgets;

namespace Hsl.Controls.Widget
{
    /// <summary>
    /// The memo pane's tree: one HslCommentItem per memo of the page, replies under it; it remembers
    /// whether the page's memos must be loaded again and which memo is hovered and selected.
    /// </summary>
    public class HslCommentTreeView : Hnc.Controls.Widgets.Widget
    {
        private readonly HslCommentTreeViewImpl impl = new HslCommentTreeViewImpl();

        public HslCommentTreeView()
        {
            Content = impl;
        }

        public HslCommentTreeView(Hnc.Controls.Engine engine)
            : base(engine)
        {
            Content = impl;
        }

        public bool IsEventLock { get; set; }

        public bool NeedReload { get; private set; }

        public int HoveredCommentIndex { get; private set; }

        public int SelectedCommentIndex { get; private set; }

        public HslCommentTreeViewImpl GetImpl()
        {
            return impl;
        }

        public void AddItem(HslCommentItem item)
        {
            impl.Items.Add(item);
        }

        public void SetReloadFlag(bool needReload)
        {
            NeedReload = needReload;
        }

        public void HoverCommentIndex(int index)
        {
            HoveredCommentIndex = index;
        }

        public void SelectionCommentIndex(int index)
        {
            SelectedCommentIndex = index;
        }
    }

    /// <summary>
    /// The WPF tree behind HslCommentTreeView; read-only items cannot be edited in place.
    /// </summary>
    public class HslCommentTreeViewImpl : System.Windows.Controls.TreeView
    {
        public bool IsItemReadOnly { get; private set; }

        public void SetItemReadOnly(bool isReadOnly)
        {
            IsItemReadOnly = isReadOnly;
        }
    }
}
