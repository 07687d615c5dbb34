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
    }
}
