// Stand-in for the native HclAppModule's HclRichEditProxy: the header/footer rich edits (no native window here).
using System;
using System.Text;

namespace HclAppModule
{
    public class HclRichEditProxy
    {
        public int CurEditIndex { get; private set; } = -1;
        public bool IsHeader { get; private set; }
        public StringBuilder Text { get; } = new StringBuilder();

        public void InitRichEditCtrl(int focusEditIndex, bool isHeader)
        {
            CurEditIndex = focusEditIndex;
            IsHeader = isHeader;
        }

        public IntPtr CreateRichEditCtrl(int editIndex, IntPtr hwndParent)
        {
            return IntPtr.Zero;
        }

        public void SetCurEditIndex(int editIndex)
        {
            CurEditIndex = editIndex;
        }

        public void AppendText(string text)
        {
            Text.Append(text);
        }
    }
}
