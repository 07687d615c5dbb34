// Stand-in for the vendor framework's Password: a WPF password box kept in step with Text; Commanding is raised when its text changes.
using System;

namespace Hnc.Controls.Widgets
{
    public class Password : Widget, ITextEditable
    {
        private string text = string.Empty;

        private readonly System.Windows.Controls.PasswordBox box = new System.Windows.Controls.PasswordBox();

        public Password() : this(null) { }
        public Password(Hnc.Controls.Engine engine) : base(engine)
        {
            Content = box;
            box.PasswordChanged += (sender, e) => { if (box.Password != text) Text = box.Password; };
        }

        public event EventHandler Commanding;

        public string Text
        {
            get { return text; }
            set
            {
                text = value ?? string.Empty;
                if (box.Password != text)
                    box.Password = text;
                if (Commanding != null)
                    Commanding(this, EventArgs.Empty);
            }
        }
        public int MaxLength { get { return box.MaxLength; } set { box.MaxLength = value; } }
        public void SelectAll() { box.SelectAll(); }
    }
}
