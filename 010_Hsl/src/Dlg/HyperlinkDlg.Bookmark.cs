namespace Hsl.Dlg
{
    using System;
    using Hnc.Controls;
    using Hnc.Controls.Widgets;

    internal sealed partial class HyperlinkDlg
    {
        /// <summary>
        /// Puts the address of the chosen browser bookmark in the web address box, whose bindings
        /// carry it to Set.
        /// </summary>
        private void Bookmark_Commanding(object sender, EventArgs e)
        {
            var bookmark = sender as Bookmark;
            var bookmarkItem = bookmark == null ? null : bookmark.SelectedItem as BookmarkItem;
            if (bookmarkItem == null || string.IsNullOrEmpty(bookmarkItem.Url))
            {
                return;
            }

            var webAddressEditBox = Find("IDC_WebAddress", true) as ITextable;
            if (webAddressEditBox != null)
            {
                webAddressEditBox.Text = bookmarkItem.Url;
            }
        }
    }
}
