using System;
using System.Windows.Controls;
using Hnc.Controls;

namespace Hwp.XControl
{
    /// <summary>
    /// Tree control of the XControl dialogs; each Data of its DataSource is one node. Choosing a node sets SelectedIndex
    /// and raises Commanding.
    /// </summary>
    public class XTreeView : Hnc.Controls.Widgets.Widget, Hnc.Controls.Widgets.ISelectEditable
    {
        readonly TreeView tree = new TreeView();
        DataSource dataSource;

        public XTreeView()
        {
            Content = tree;
            tree.SelectedItemChanged += (sender, e) => { if (Commanding != null) Commanding(this, EventArgs.Empty); };
        }

        public event EventHandler Commanding;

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

        /// <summary>
        /// The index of the chosen node, or -1.
        /// </summary>
        public int SelectedIndex
        {
            get { return tree.Items.IndexOf(tree.SelectedItem); }
            set
            {
                TreeViewItem node = value >= 0 && value < tree.Items.Count ? (TreeViewItem)tree.Items[value] : tree.SelectedItem as TreeViewItem;
                if (node != null)
                    node.IsSelected = value >= 0 && value < tree.Items.Count;
            }
        }

        public Data GetItemAt(int index)
        {
            return dataSource == null ? null : dataSource.GetAt(index);
        }
    }
}
