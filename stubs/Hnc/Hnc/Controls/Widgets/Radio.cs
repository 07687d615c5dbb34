// Stand-in for the vendor framework's Radio (a group of choices); setting the choice raises Commanding.
using System;

namespace Hnc.Controls.Widgets
{
    public class Radio : Widget, ISelectEditable, ISelectable
    {
        private int selectedIndex = -1;

        public Radio() { }
        public Radio(Hnc.Controls.Engine engine) : base(engine) { }

        public event EventHandler Commanding;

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
    }
}
