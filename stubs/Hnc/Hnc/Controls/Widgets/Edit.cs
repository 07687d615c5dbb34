// Stand-in for the vendor framework's Edit (one-line text box): a WPF text box kept in step with Text; Enter raises Commanding.
namespace Hnc.Controls.Widgets
{
    public class Edit : Widget, ITextEditable, Hnc.Controls.IEventLocker
    {
        private readonly System.Windows.Controls.TextBox box = new System.Windows.Controls.TextBox();

        public Edit() : this(null) { }
        public Edit(Hnc.Controls.Engine engine) : base(engine)
        {
            Content = box;
            box.TextChanged += (sender, e) => { if (box.Text != text) Text = box.Text; };
            box.KeyDown += (sender, e) => { if (e.Key == System.Windows.Input.Key.Enter && Commanding != null) Commanding(this, System.EventArgs.Empty); };
        }

        private string text = "";

        public event System.Windows.Controls.TextChangedEventHandler TextChanged;

        public string Text
        {
            get { return text; }
            set
            {
                text = value ?? "";
                if (box.Text != text)
                    box.Text = text;
                if (TextChanged != null && !IsEventLock)
                    TextChanged(this, new System.Windows.Controls.TextChangedEventArgs(System.Windows.Controls.Primitives.TextBoxBase.TextChangedEvent, System.Windows.Controls.UndoAction.None));
            }
        }
        public bool IsEventLock { get; set; }
        public int CaretIndex { get { return box.CaretIndex; } set { box.CaretIndex = value; } }
        public bool IsEditable { get { return !box.IsReadOnly; } set { box.IsReadOnly = !value; } }
        public int MaxLength { get { return box.MaxLength; } set { box.MaxLength = value; } }
        public int SelectionStart { get { return box.SelectionStart; } }
        public int SelectionLength { get { return box.SelectionLength; } }
        public void Select(int start, int length) { box.Select(start, length); }
        public void SelectAll() { Select(0, Text == null ? 0 : Text.Length); }
        public event System.EventHandler Commanding;
        public string Mnemonic { get; set; }
    }
}
