// Stand-in for the vendor framework's UndoRedo (the undo/redo drop-down: a list of action names and the current position).
using System.Collections.Generic;

namespace Hnc.Controls.Widgets
{
    public class UndoRedo : Widget
    {
        private readonly List<string> items = new List<string>();

        public UndoRedo() { }
        public UndoRedo(Hnc.Controls.Engine engine) : base(engine) { }

        public int SelectedIndex { get; set; }

        public void AddItem(string caption) { items.Add(caption); }

        public List<string> GetImpl() { return items; }
    }
}
