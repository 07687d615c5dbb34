// Stand-in for the vendor framework's Radio (an option of a group: the radios that share its parent): a WPF radio button
// showing the widget's content (its caption). The group's choice is the position of the chosen option, which every option
// holds as its SelectedIndex; a click chooses this option and raises Commanding on it and on the group's first option.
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
                IsChecked = true;
                Radio first = GetSiblings()[0];
                if (first != this && first.Commanding != null)
                    first.Commanding(first, EventArgs.Empty);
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
                System.Collections.Generic.IList<Radio> group = GetSiblings();
                foreach (Radio option in group)
                {
                    option.selectedIndex = value;
                    option.button.IsChecked = value == group.IndexOf(option);
                }
                if (Commanding != null)
                    Commanding(this, EventArgs.Empty);
            }
        }
        // The choices of the group, one per option button.
        public System.Collections.Generic.List<Hnc.Controls.Data> Items { get; } = new System.Collections.Generic.List<Hnc.Controls.Data>();
        public Hnc.Controls.Data GetItemAt(int index) { return index >= 0 && index < Items.Count ? Items[index] : null; }
        public bool? IsChecked { get { return SelectedIndex >= 0 && SelectedIndex == GetSiblings().IndexOf(this); } set { if (value == true) SelectedIndex = GetSiblings().IndexOf(this); else if (IsChecked == true) SelectedIndex = -1; } }
        public event EventHandler BindCommanding;
        public System.Collections.Generic.List<Radio> GetSiblings() { System.Collections.Generic.List<Radio> siblings = new System.Collections.Generic.List<Radio>(); System.Windows.DependencyObject parent = System.Windows.LogicalTreeHelper.GetParent(this) ?? System.Windows.Media.VisualTreeHelper.GetParent(this); if (parent == null) { siblings.Add(this); return siblings; } foreach (object child in System.Windows.LogicalTreeHelper.GetChildren(parent)) { Radio radio = child as Radio; if (radio != null) siblings.Add(radio); } return siblings; }
    }
}
