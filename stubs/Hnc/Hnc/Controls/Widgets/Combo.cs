// Stand-in for the vendor framework's Combo: a WPF combo box whose edit part is Text and whose drop-down shows the items;
// choosing an item sets SelectedIndex (raising Commanding) and its caption as the text.
using System;

namespace Hnc.Controls.Widgets
{
    public class Combo : Widget, ISelectEditable, ITextEditable, Hnc.Controls.Native.ComboImpl
    {
        private int selectedIndex = -1;

        private bool isShowing;
        private readonly System.Windows.Controls.ComboBox box = new System.Windows.Controls.ComboBox { IsEditable = true };

        public Combo() : this(null) { }
        public Combo(Hnc.Controls.Engine engine) : base(engine)
        {
            Content = box;
            box.ItemsSource = items;
            box.DropDownOpened += (sender, e) => box.Items.Refresh();
            box.SelectionChanged += (sender, e) => { e.Handled = true; if (!isShowing && box.SelectedIndex != selectedIndex) SelectedIndex = box.SelectedIndex; };
            box.AddHandler(System.Windows.Controls.Primitives.TextBoxBase.TextChangedEvent, new System.Windows.Controls.TextChangedEventHandler((sender, e) => { if (box.Text != text) Text = box.Text; }));
        }

        private string text = string.Empty;

        public event System.Windows.Controls.TextChangedEventHandler TextChanged;

        /// <summary>The text in the edit part; setting it raises TextChanged.</summary>
        public string Text
        {
            get { return text; }
            set
            {
                text = value ?? string.Empty;
                if (box.Text != text)
                    box.Text = text;
                if (TextChanged != null)
                    TextChanged(this, new System.Windows.Controls.TextChangedEventArgs(System.Windows.Controls.Primitives.TextBoxBase.TextChangedEvent, System.Windows.Controls.UndoAction.None));
            }
        }

        public string EditingText { get { return Text; } set { Text = value; } }

        public event EventHandler Commanding;

        // The items of the source, shown in place of the current ones.
        public Hnc.Controls.DataSource DataSource { get { return dataSource; } set { dataSource = value; items.Clear(); if (value != null) items.AddRange(value); box.Items.Refresh(); } }
        private Hnc.Controls.DataSource dataSource;

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                selectedIndex = value;
                if (box.SelectedIndex != value)
                {
                    isShowing = true;
                    box.Items.Refresh();
                    box.SelectedIndex = value;
                    isShowing = false;
                }
                if (Commanding != null)
                    Commanding(this, EventArgs.Empty);
            }
        }
        private readonly Hnc.Controls.DataSource items = new Hnc.Controls.DataSource(null);
        public Hnc.Controls.DataSource ItemsSource { get { return items; } }
        public Combo(Hnc.Controls.Engine engine, Hnc.Controls.DataSource dataSource) : this(engine) { DataSource = dataSource; }
        public Hnc.Controls.ContainerType ContainerType { get; set; }
        public int ItemsCount { get { return items.Count; } }
        public void AddItem(Hnc.Controls.Data data) { items.Add(data); }
        // A layout gives a combo its items as Data children.
        public void Add(Hnc.Controls.Data data) { AddItem(data); }
        public void InsertItem(int index, Hnc.Controls.Data data) { items.Insert(index, data); }
        public void RemoveItemAt(int index) { items.RemoveAt(index); }
        public void RemoveAll() { items.Clear(); selectedIndex = -1; box.Items.Refresh(); }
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
