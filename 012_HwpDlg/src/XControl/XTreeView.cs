using System.Windows.Controls;
using Hnc.Controls;

namespace Hwp.XControl
{
    /// <summary>
    /// Tree control of the XControl dialogs; each Data of its DataSource is one node.
    /// </summary>
    public class XTreeView : Hnc.Controls.Widgets.Widget
    {
        readonly TreeView tree = new TreeView();
        DataSource dataSource;

        public XTreeView()
        {
            Content = tree;
        }

        public DataSource DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                tree.Items.Clear();
                if (value != null)
                {
                    foreach (Data data in value)
                        tree.Items.Add(new TreeViewItem { Header = data.Caption, Tag = data });
                }
            }
        }
    }
}
