// Stand-in for the native engine module's HslCommentItemData (one memo of a page, with its replies).
using System.Collections.Generic;

namespace HslAppModule
{
    public class HslCommentItemData
    {
        public int m_AuthorIdx;
        public int m_CommentIdx;
        public string m_Author;
        public string m_AuthorInitial;
        public uint m_CommentColor;
        public string m_Text;
        public string m_DateTime;
        public bool m_IsExpanded;
        public List<HslCommentItemData> m_Child;
    }
}
