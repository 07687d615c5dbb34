// Stand-in for the vendor framework's List: a WPF list box showing the Data items' captions; choosing one (unless a
// CheckValid handler sets Handled) sets SelectedIndex and raises Commanding; a click or double-click on the chosen item
// raises Commanding once, as the input event named MouseClick or MouseDoubleClick (EventUtil.GetEventName), in place
// of the choice's own; clicks also raise ItemClick and ItemDoubleClick.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Widgets
{
    public class List : Widget, ISelectEditable
    {
        private readonly Hnc.Controls.DataSource items = new Hnc.Controls.DataSource(null);
        private readonly List<int> selectedIndexes = new List<int>();

        private readonly System.Windows.Controls.ListBox box = new System.Windows.Controls.ListBox();

        public List() : this((Hnc.Controls.Engine)null) { }
        public List(Hnc.Controls.Engine engine) : base(engine)
        {
            Content = box;
            box.ItemsSource = items;
            box.Loaded += (sender, e) => box.Items.Refresh();
            box.SelectionChanged += (sender, e) =>
            {
                e.Handled = true;
                if (box.SelectedIndex == SelectedIndex)
                    return;
                System.Windows.RoutedEventArgs check = new System.Windows.RoutedEventArgs();
                if (CheckValid != null)
                    CheckValid(this, check);
                if (check.Handled)
                    box.SelectedIndex = SelectedIndex;
                else
                {
                    changedByPress = pressed;
                    Select(box.SelectedIndex, !pressed);
                }
            };
            box.PreviewMouseLeftButtonDown += (sender, e) => { pressed = true; changedByPress = false; };
            box.PreviewMouseLeftButtonUp += (sender, e) =>
            {
                if (!pressed)
                    return;
                pressed = false;
                if (changedByPress || IsOnSelectedItem(e))
                    RaiseCommanding(new System.Windows.RoutedEventArgs(MouseClickEvent, this));
            };
            box.MouseLeftButtonUp += (sender, e) => { if (ItemClick != null) ItemClick(this, EventArgs.Empty); };
            box.MouseDoubleClick += (sender, e) =>
            {
                // The second press of a double-click raises no click of its own.
                pressed = false;
                if (IsOnSelectedItem(e))
                    RaiseCommanding(e);
                if (ItemDoubleClick != null) ItemDoubleClick(this, e);
            };
        }

        private static readonly System.Windows.RoutedEvent MouseClickEvent = System.Windows.EventManager.RegisterRoutedEvent("MouseClick", System.Windows.RoutingStrategy.Direct, typeof(System.Windows.RoutedEventHandler), typeof(List));
        // A left press on the box is under way; the choice it made raises Commanding when it ends.
        private bool pressed;
        private bool changedByPress;

        private bool IsOnSelectedItem(System.Windows.Input.MouseEventArgs e)
        {
            System.Windows.Controls.ListBoxItem item = System.Windows.Controls.ItemsControl.ContainerFromElement(box, e.OriginalSource as System.Windows.DependencyObject) as System.Windows.Controls.ListBoxItem;
            return item != null && SelectedIndex >= 0 && box.ItemContainerGenerator.IndexFromContainer(item) == SelectedIndex;
        }

        private void RaiseCommanding(EventArgs e)
        {
            if (Commanding != null && !IsEventLock)
                Commanding(this, e);
        }

        public event EventHandler Commanding;

        public int ItemsCount { get { return items.Count; } }

        public Data GetItemAt(int index) { return index >= 0 && index < items.Count ? items[index] : null; }

        public void AddItem(Data data) { items.Add(data); box.Items.Refresh(); }
        // An item a layout lists under the List element.
        public void Add(Data data) { AddItem(data); }

        public void InsertItem(int index, Data data) { items.Insert(index, data); box.Items.Refresh(); }

        public void RemoveAll()
        {
            items.Clear();
            selectedIndexes.Clear();
            box.Items.Refresh();
        }

        public Data SelectedItem { get { return GetItemAt(SelectedIndex); } }

        public void RemoveItemAt(int index)
        {
            items.RemoveAt(index);
            box.Items.Refresh();
            SelectedIndex = Math.Min(SelectedIndex, items.Count - 1);
        }

        public int SelectedIndex
        {
            get { return selectedIndexes.Count > 0 ? selectedIndexes[0] : -1; }
            set { Select(value, true); }
        }

        private void Select(int value, bool raise)
        {
            selectedIndexes.Clear();
            if (value >= 0 && value < items.Count)
                selectedIndexes.Add(value);
            if (box.SelectedIndex != SelectedIndex)
                box.SelectedIndex = SelectedIndex;
            if (raise)
                RaiseCommanding(EventArgs.Empty);
        }

        public IList<int> SelectedIndexes { get { return selectedIndexes; } set { List<int> indexes = value == null ? new List<int>() : new List<int>(value); selectedIndexes.Clear(); selectedIndexes.AddRange(indexes); } }
        public int ExecuteIndex { get; set; } = -1;
        public List(Hnc.Controls.Engine engine, Hnc.Controls.DataSource dataSource) : this(engine) { if (dataSource != null) items.AddRange(dataSource); box.Items.Refresh(); }
        public int ColCount { get; set; } = 1;
        public bool IsFixColCount { get; set; }
        public Hnc.Controls.ContainerType ContainerType { get; set; }
        public event System.Windows.Input.MouseButtonEventHandler ItemDoubleClick;
        // The items shown; setting a source shows its items in place of the current ones.
        public Hnc.Controls.DataSource ItemsSource { get { return items; } set { if (value == items) return; items.Clear(); if (value != null) items.AddRange(value); box.Items.Refresh(); } }
        public IList<Hnc.Controls.Data> SelectedItems { get { List<Hnc.Controls.Data> selected = new List<Hnc.Controls.Data>(); foreach (int index in selectedIndexes) selected.Add(items[index]); return selected; } }
        // The index of the first item whose caption is caption, or -1.
        public int GetFirstItemIndex(string caption) { return items.FindIndex(data => data.Caption == caption); }
        public int GetItemIndex(string caption) { return items.FindIndex(data => data.Caption == caption); }
        public int GetItemIndex(Hnc.Controls.Data data) { return items.IndexOf(data); }
        public new ListItemStyle Style { get; set; }
        // Raised before the selection changes; a handler that sets Handled keeps the current item.
        public event System.Windows.RoutedEventHandler CheckValid;
        public ItemSizeStyle ItemSizeStyle { get; set; }
        public bool ChangeSelectAsFocus { get; set; }
        public event EventHandler ItemClick;
        public bool IsEventLock { get; set; }
        public event EventHandler ExecuteContextMenu;
        public void OnExecuteContextMenu() { if (ExecuteContextMenu != null) ExecuteContextMenu(this, EventArgs.Empty); }
        public Hnc.Controls.Native.ItemsAlignType ItemsAlign { get; set; }
        public void Clear() { ItemsSource = null; SelectedIndexes = null; }
    }
}
