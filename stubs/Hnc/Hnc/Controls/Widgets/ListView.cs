// Stand-in for the vendor framework's ListView: rows in a DataTable, shown in a WPF list view with one column per header;
// a row is checked when its first cell is a checked CheckableData (shown as a check box).
// Several rows can be selected (SelectedIndexes selects the rows it is given). Selection raises SelectionChanged and
// Commanding, a click on a check box Commanding, a double-click on a row ItemDbClicked with that row's ListViewItem as
// its source, a header click HeaderClicked.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using Hnc.Controls.Native;

namespace Hnc.Controls.Widgets
{
    public class ListView : Widget
    {
        private ObservableCollection<ListViewHeaderData> header = new ObservableCollection<ListViewHeaderData>();
        private readonly List<ListViewColumnHeader> columnHeaders = new List<ListViewColumnHeader>();
        private int selectedIndex = -1;
        private readonly System.Windows.Controls.ListView list = new System.Windows.Controls.ListView { View = new GridView(), SelectionMode = SelectionMode.Extended };

        public ListView() : this(null) { }
        public ListView(Hnc.Controls.Engine engine) : base(engine)
        {
            Content = list;
            dataTable = new DataTable();
            FrameworkElementFactory check = new FrameworkElementFactory(typeof(CheckBox));
            check.SetBinding(CheckBox.IsCheckedProperty, new System.Windows.Data.Binding("IsChecked"));
            check.SetBinding(ContentControl.ContentProperty, new System.Windows.Data.Binding("Caption"));
            check.AddHandler(System.Windows.Controls.Primitives.ButtonBase.ClickEvent, new RoutedEventHandler((sender, e) => { if (Commanding != null) Commanding(this, System.EventArgs.Empty); }));
            list.Resources.Add(new DataTemplateKey(typeof(CheckableData)), new DataTemplate(typeof(CheckableData)) { VisualTree = check });
            list.SelectionChanged += (sender, e) =>
            {
                e.Handled = true;
                selectedIndexes = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Select(System.Linq.Enumerable.Cast<object>(list.SelectedItems), item => list.Items.IndexOf(item)));
                if (list.SelectedIndex != selectedIndex)
                    SelectedIndex = list.SelectedIndex;
            };
            list.MouseDoubleClick += (sender, e) =>
            {
                DependencyObject source = e.OriginalSource as DependencyObject;
                ListViewItem item = source == null ? null : ItemsControl.ContainerFromElement(list, source) as ListViewItem;
                if (selectedIndex >= 0 && item != null && ItemDbClicked != null)
                    ItemDbClicked(this, new RoutedEventArgs(e.RoutedEvent, item));
            };
            list.AddHandler(System.Windows.Controls.Primitives.ButtonBase.ClickEvent, new RoutedEventHandler((sender, e) =>
            {
                GridViewColumnHeader clicked = e.OriginalSource as GridViewColumnHeader;
                if (clicked == null || clicked.Column == null)
                    return;
                ClickedHeaderColumnText = System.Convert.ToString(clicked.Column.Header);
                if (HeaderClicked != null)
                    HeaderClicked(this, e);
            }));
        }

        private DataTable table;
        public DataTable dataTable { get { return table; } set { table = value; list.ItemsSource = value == null ? null : value.DefaultView; } }

        public event SelectionChangedEventHandler SelectionChanged;
        public event RoutedEventHandler HeaderClicked;
        public event RoutedEventHandler ItemDbClicked;

        public ObservableCollection<ListViewHeaderData> Header
        {
            get { return header; }
            set
            {
                header = value;
                columnHeaders.Clear();
                ((GridView)list.View).Columns.Clear();
                foreach (ListViewHeaderData data in header)
                    AddColumn(data);
            }
        }

        public string ClickedHeaderColumnText { get; set; }

        public int RowCount { get { return dataTable.Rows.Count; } }

        public IList<int> CheckableIndexes
        {
            get
            {
                List<int> indexes = new List<int>();
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    CheckableData data = dataTable.Rows[i][0] as CheckableData;
                    if (data != null && data.IsChecked)
                        indexes.Add(i);
                }
                return indexes;
            }
        }

        private IList<int> selectedIndexes = new List<int>();
        public IList<int> SelectedIndexes
        {
            get { return selectedIndexes; }
            set
            {
                list.SelectedItems.Clear();
                foreach (int index in value)
                    if (index >= 0 && index < list.Items.Count && !list.SelectedItems.Contains(list.Items[index]))
                        list.SelectedItems.Add(list.Items[index]);
                selectedIndexes = value;
            }
        }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                selectedIndex = value;
                if (list.SelectedIndex != value)
                    list.SelectedIndex = value;
                if (SelectionChanged != null)
                    SelectionChanged(this, new SelectionChangedEventArgs(System.Windows.Controls.Primitives.Selector.SelectionChangedEvent, new object[0], new object[0]));
                if (Commanding != null)
                    Commanding(this, System.EventArgs.Empty);
            }
        }

        // Index 0 is the header row's filler; columns follow from the last (1) to the first (count).
        public ListViewColumnHeader GetColumnHeader(int index)
        {
            if (index <= 0 || index > columnHeaders.Count)
                return null;
            return columnHeaders[columnHeaders.Count - index];
        }

        public void HideColumn(int column, bool hide)
        {
            if (column >= 0 && column < columnHeaders.Count)
                columnHeaders[column].Column.Width = hide ? 0 : (header[column].Width > 0 ? header[column].Width : double.NaN);
        }

        public void Clear() { dataTable.Rows.Clear(); }

        // Adds a column after the others (as the Header setter makes them).
        public void Add(ListViewHeaderData data)
        {
            header.Add(data);
            AddColumn(data);
        }

        // A column shows its cell of the row (a CheckableData as a check box).
        private void AddColumn(ListViewHeaderData data)
        {
            FrameworkElementFactory cell = new FrameworkElementFactory(typeof(ContentPresenter));
            cell.SetBinding(ContentPresenter.ContentProperty, new System.Windows.Data.Binding(data.BindingName));
            GridViewColumn column = new GridViewColumn { Header = data.Text, CellTemplate = new DataTemplate { VisualTree = cell }, Width = data.Width > 0 ? data.Width : double.NaN };
            columnHeaders.Add(new ListViewColumnHeader { Column = column });
            ((GridView)list.View).Columns.Add(column);
            if (!dataTable.Columns.Contains(data.BindingName))
                dataTable.Columns.Add(data.BindingName, typeof(object));
        }

        public void AddRow(object[] values)
        {
            while (dataTable.Columns.Count < values.Length)
                dataTable.Columns.Add("Column" + dataTable.Columns.Count, typeof(object));
            dataTable.Rows.Add(values);
        }

        public object GetItem(int row, int column, bool fromView)
        {
            return fromView ? dataTable.DefaultView[row][column] : dataTable.Rows[row][column];
        }

        public void SetItem(object value, int row, int column) { dataTable.Rows[row][column] = value; }
        public object GetItem(int row, int column) { return GetItem(row, column, false); }
        public void InsertRow(object[] values, int row)
        {
            DataRow dataRow = dataTable.NewRow();
            dataRow.ItemArray = values;
            dataTable.Rows.InsertAt(dataRow, row);
        }
        public bool HeaderVisibility { get; set; } = true;
        public event System.EventHandler NextButtonClicked;
        public event System.EventHandler PrevButtonClicked;
        public event System.EventHandler Commanding;
        public bool GripperVisibility { get; set; }
        public void RemoveRow(int row) { dataTable.Rows.RemoveAt(row); }
    }
}
