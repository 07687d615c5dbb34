using Hnc.Controls.Widgets;

namespace Hsl.Controls.Widget
{
    /// <summary>
    /// A memo of the memo pane's tree: who wrote it, its colour, text and time; replies are its child items.
    /// </summary>
    public class HslCommentItem : TreeViewItem
    {
        public HslCommentItem(int authorIdx, int commentIdx, string author, string authorInitial, uint commentColor, string text, string dateTime)
        {
            AuthorIdx = authorIdx;
            CommentIdx = commentIdx;
            Author = author;
            AuthorInitial = authorInitial;
            CommentColor = commentColor;
            Text = text;
            DateTime = dateTime;
        }

        public int AuthorIdx { get; private set; }
        public int CommentIdx { get; private set; }
        public string Author { get; private set; }
        public string AuthorInitial { get; private set; }
        public uint CommentColor { get; private set; }
        public string Text { get; private set; }
        public string DateTime { get; private set; }

        /// <summary>
        /// The replies, shown under the memo.
        /// </summary>
        public System.Collections.Generic.List<TreeViewItem> Items
        {
            get { return Children; }
        }
    }
}
