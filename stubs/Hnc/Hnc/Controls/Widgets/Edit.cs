// Stand-in for the vendor framework's Edit (one-line text box).
namespace Hnc.Controls.Widgets
{
    public class Edit : Widget, ITextEditable, Hnc.Controls.IEventLocker
    {
        public Edit() { }
        public Edit(Hnc.Controls.Engine engine) : base(engine) { }

        private string text = "";

        public event System.Windows.Controls.TextChangedEventHandler TextChanged;

        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                if (TextChanged != null)
                    TextChanged(this, new System.Windows.Controls.TextChangedEventArgs(System.Windows.Controls.Primitives.TextBoxBase.TextChangedEvent, System.Windows.Controls.UndoAction.None));
            }
        }
        public bool IsEventLock { get; set; }
        public int CaretIndex { get; set; }
        public bool IsEditable { get; set; } = true;
        public int MaxLength { get; set; }
        public int SelectionStart { get; private set; }
        public int SelectionLength { get; private set; }
        public void Select(int start, int length) { SelectionStart = start; SelectionLength = length; }
        public void SelectAll() { Select(0, Text == null ? 0 : Text.Length); }
        public event System.EventHandler Commanding;
        public string Mnemonic { get; set; }
    }
}
