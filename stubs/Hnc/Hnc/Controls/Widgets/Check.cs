// Stand-in for the vendor framework's Check: a WPF check box showing the widget's content (its caption); a click toggles
// IsChecked and raises Commanding.
using System;

namespace Hnc.Controls.Widgets
{
    public class Check : Widget, ICheckable
    {
        private readonly System.Windows.Controls.CheckBox box = new System.Windows.Controls.CheckBox();

        public Check() : this(null) { }
        public Check(Hnc.Controls.Engine engine) : base(engine)
        {
            Content = box;
            box.Click += (sender, e) => IsChecked = box.IsChecked;
        }

        // The caption a layout or the code gives as content goes beside the box.
        protected override void OnContentChanged(object oldContent, object newContent)
        {
            base.OnContentChanged(oldContent, newContent);
            if (newContent != box)
            {
                box.Content = newContent;
                Content = box;
            }
        }

        public event EventHandler Commanding;

        private bool? isChecked;

        public bool? IsChecked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                box.IsChecked = value;
                if (Commanding != null && !IsEventLock)
                    Commanding(this, EventArgs.Empty);
            }
        }
        public bool IsEventLock { get; set; }
        public void SetCheckState(bool isChecked) { IsChecked = isChecked; }
        public ContainerType ContainerType { get; set; }
    }
}
