// Stand-in for the vendor framework's Combo (drop-down list); setting the selection raises Commanding.
using System;

namespace Hnc.Controls.Widgets
{
    public class Combo : Widget, ISelectEditable, ITextEditable, Hnc.Controls.Native.ComboImpl
    {
        private int selectedIndex = -1;

        public Combo() { }
        public Combo(Hnc.Controls.Engine engine) : base(engine) { }

        private string text = string.Empty;

        public event System.Windows.Controls.TextChangedEventHandler TextChanged;

        /// <summary>The text in the edit part; setting it raises TextChanged.</summary>
        public string Text
        {
            get { return text; }
            set
            {
                text = value ?? string.Empty;
                if (TextChanged != null)
                    TextChanged(this, new System.Windows.Controls.TextChangedEventArgs(System.Windows.Controls.Primitives.TextBoxBase.TextChangedEvent, System.Windows.Controls.UndoAction.None));
            }
        }

        public string EditingText { get { return Text; } set { Text = value; } }

        public event EventHandler Commanding;

        public Hnc.Controls.DataSource DataSource { get; set; }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                selectedIndex = value;
                if (Commanding != null)
                    Commanding(this, EventArgs.Empty);
            }
        }
        private readonly Hnc.Controls.DataSource items = new Hnc.Controls.DataSource(null);
        public Hnc.Controls.DataSource ItemsSource { get { return items; } }
        public Combo(Hnc.Controls.Engine engine, Hnc.Controls.DataSource dataSource) : base(engine) { DataSource = dataSource; }
        public Hnc.Controls.ContainerType ContainerType { get; set; }
        public int ItemsCount { get { return items.Count; } }
        public void AddItem(Hnc.Controls.Data data) { items.Add(data); }
        public void InsertItem(int index, Hnc.Controls.Data data) { items.Insert(index, data); }
        public void RemoveItemAt(int index) { items.RemoveAt(index); }
        public void RemoveAll() { items.Clear(); selectedIndex = -1; }
        public Hnc.Controls.Data GetItemAt(int index) { return index >= 0 && index < items.Count ? items[index] : null; }
        public object GetItemData(int index) { Hnc.Controls.Data data = GetItemAt(index); return data == null ? null : data.Tag; }
        public int GetItemIndex(Hnc.Controls.Data data) { return items.IndexOf(data); }
        public Hnc.Controls.Data GetSelectedItem() { return GetItemAt(SelectedIndex); }
        // The index of the first item whose caption is text, or -1.
        public int FindString(string text) { return items.FindIndex(data => data.Caption == text); }
        public void Select(int index) { SelectedIndex = index; }
        public int GetItemIndex(string caption) { return items.FindIndex(data => data.Caption == caption); }
        public int SelectionStart { get; private set; }
        public int SelectionLength { get; private set; }
        public void Select(int start, int length) { SelectionStart = start; SelectionLength = length; }
        public event EventHandler BindCommanding;
        public void SetNoneEditableText(Hnc.Controls.Data data) { Text = data == null ? null : data.Caption; }
        public bool IsEditing { get; set; }
    }
}
