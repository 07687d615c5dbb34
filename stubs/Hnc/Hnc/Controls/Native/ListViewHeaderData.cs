// Stand-in for the vendor framework's ListViewHeaderData (a list view column: caption, bound data column, cell style, width and alignment).
using System.Windows;

namespace Hnc.Controls.Native
{
    public class ListViewHeaderData
    {
        public ListViewHeaderData(string text, string bindingName)
        {
            Text = text;
            BindingName = bindingName;
        }

        public ListViewHeaderData(string text, string bindingName, ListViewItemStyle itemStyle, double width, TextAlignment textAlignment)
            : this(text, bindingName)
        {
            ItemStyle = itemStyle;
            Width = width;
            TextAlignment = textAlignment;
        }

        public string Text { get; set; }
        public string BindingName { get; set; }
        public ListViewItemStyle ItemStyle { get; set; }
        public double Width { get; set; }
        public TextAlignment TextAlignment { get; set; }
    }
}
