// Stand-in for the vendor framework's Radio (an option of a group: the radios that share its parent): a WPF radio button
// showing the widget's content (its caption). The group's choice is the position of the chosen option, which every option
// holds as its SelectedIndex; a click chooses this option and raises Commanding (and BindCommanding) on the group's first
// option, then on this one.
using System;

namespace Hnc.Controls.Widgets
{
    public class Radio : Widget, ISelectEditable, ISelectable, ICheckable
    {
        private int selectedIndex = -1;

        private readonly System.Windows.Controls.RadioButton button = new System.Windows.Controls.RadioButton();

        public Radio() : this(null) { }
        public Radio(Hnc.Controls.Engine engine) : base(engine)
        {
            Content = button;
            button.Click += (sender, e) =>
            {
                Choose(GetSiblings().IndexOf(this));
                Radio first = GetSiblings()[0];
                if (first != this)
                    first.RaiseCommanding();
                RaiseCommanding();
            };
        }

        protected override void OnContentChanged(object oldContent, object newContent)
        {
            base.OnContentChanged(oldContent, newContent);
            if (newContent != button)
            {
                button.Content = newContent;
                Content = button;
            }
        }

        public event EventHandler Commanding;

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                Choose(value);
                RaiseCommanding();
            }
        }
        // Every option of the group holds the choice; the option at that position shows checked.
        private void Choose(int index)
        {
            System.Collections.Generic.List<Radio> group = GetSiblings();
            foreach (Radio option in group)
            {
                option.selectedIndex = index;
                option.button.IsChecked = index == group.IndexOf(option);
            }
        }
        private void RaiseCommanding()
        {
            if (Commanding != null)
                Commanding(this, EventArgs.Empty);
            if (BindCommanding != null)
                BindCommanding(this, EventArgs.Empty);
        }
        // The choices of the group, one per option button.
        public System.Collections.Generic.List<Hnc.Controls.Data> Items { get; } = new System.Collections.Generic.List<Hnc.Controls.Data>();
        public Hnc.Controls.Data GetItemAt(int index) { return index >= 0 && index < Items.Count ? Items[index] : null; }
        public bool? IsChecked { get { return SelectedIndex >= 0 && SelectedIndex == GetSiblings().IndexOf(this); } set { if (value == true) SelectedIndex = GetSiblings().IndexOf(this); else if (IsChecked == true) SelectedIndex = -1; } }
        public event EventHandler BindCommanding;
        public System.Collections.Generic.List<Radio> GetSiblings() { System.Collections.Generic.List<Radio> siblings = new System.Collections.Generic.List<Radio>(); System.Windows.DependencyObject parent = System.Windows.LogicalTreeHelper.GetParent(this) ?? System.Windows.Media.VisualTreeHelper.GetParent(this); if (parent == null) { siblings.Add(this); return siblings; } foreach (object child in System.Windows.LogicalTreeHelper.GetChildren(parent)) { Radio radio = child as Radio; if (radio != null) siblings.Add(radio); } return siblings; }
    }
}
