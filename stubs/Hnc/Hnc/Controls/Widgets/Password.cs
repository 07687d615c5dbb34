// Stand-in for the vendor framework's Password (password box); Commanding is raised when its text changes.
using System;

namespace Hnc.Controls.Widgets
{
    public class Password : Widget, ITextEditable
    {
        private string text = string.Empty;

        public Password() { }
        public Password(Hnc.Controls.Engine engine) : base(engine) { }

        public event EventHandler Commanding;

        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                if (Commanding != null)
                    Commanding(this, EventArgs.Empty);
            }
        }
        public int MaxLength { get; set; }
        public void SelectAll() { }
    }
}
