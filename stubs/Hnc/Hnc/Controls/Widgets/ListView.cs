// Stand-in for the vendor framework's ListView: rows in a DataTable, one column per header; a row is checked
// when its first cell is a checked CheckableData.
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
        private readonly HashSet<int> hiddenColumns = new HashSet<int>();
        private int selectedIndex = -1;

        public ListView() { }
        public ListView(Hnc.Controls.Engine engine) : base(engine) { }

        public DataTable dataTable { get; set; } = new DataTable();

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
                foreach (ListViewHeaderData data in header)
                {
                    columnHeaders.Add(new ListViewColumnHeader { Column = new GridViewColumn { Header = data.Text } });
                    if (!dataTable.Columns.Contains(data.BindingName))
                        dataTable.Columns.Add(data.BindingName, typeof(object));
                }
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

        public IList<int> SelectedIndexes { get; set; } = new List<int>();

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                selectedIndex = value;
                if (SelectionChanged != null)
                    SelectionChanged(this, new SelectionChangedEventArgs(System.Windows.Controls.Primitives.Selector.SelectionChangedEvent, new object[0], new object[0]));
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
            if (hide)
                hiddenColumns.Add(column);
            else
                hiddenColumns.Remove(column);
        }

        public void Clear() { dataTable.Rows.Clear(); }

        // Adds a column after the others (as the Header setter makes them).
        public void Add(ListViewHeaderData data)
        {
            header.Add(data);
            columnHeaders.Add(new ListViewColumnHeader { Column = new GridViewColumn { Header = data.Text } });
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
