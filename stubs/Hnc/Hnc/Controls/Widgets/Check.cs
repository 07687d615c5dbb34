// Stand-in for the vendor framework's Check (check box widget).
using System;

namespace Hnc.Controls.Widgets
{
    public class Check : Widget, ICheckable
    {
        public Check() { }
        public Check(Hnc.Controls.Engine engine) : base(engine) { }

        public event EventHandler Commanding;

        private bool? isChecked;

        public bool? IsChecked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                if (Commanding != null)
                    Commanding(this, EventArgs.Empty);
            }
        }
        public bool IsEventLock { get; set; }
        public void SetCheckState(bool isChecked) { IsChecked = isChecked; }
        public ContainerType ContainerType { get; set; }
    }
}
