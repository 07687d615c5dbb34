// Stand-in for the vendor framework's Combo (drop-down list); setting the selection raises Commanding.
using System;

namespace Hnc.Controls.Widgets
{
    public class Combo : Widget, ISelectEditable, ITextEditable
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
    }
}
