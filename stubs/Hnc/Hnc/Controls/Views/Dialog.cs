// Stand-in for the vendor framework's Dialog.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Views
{
    public class Dialog : View
    {
        private System.Windows.Window window;
        public Dialog() { }
        public Dialog(Hnc.Controls.Engine engine, string xmlName) : base(engine) { XmlName = xmlName; }
        public string XmlName { get; private set; }
        public Hnc.Controls.Engine Engine { get { return ControlEngine; } }
        public bool? DialogResult { get; set; }
        public string Caption { get; set; }
        public bool? ShowDialog()
        {
            window = new System.Windows.Window { Content = this, SizeToContent = System.Windows.SizeToContent.WidthAndHeight, Title = Caption ?? string.Empty };
            window.Closed += (sender, e) => OnClosed();
            window.Closing += (sender, e) => { if (Closing != null) Closing(this, e); if (e.Cancel) DialogResult = null; };
            OnInitDialog();
            OnInitFocus();
            window.ShowDialog();
            return DialogResult;
        }
        public void Close() { if (window != null) window.Close(); }
        public Hnc.Controls.IView Find(string id) { return Find(id, true); }
        protected virtual void OnInitDialog() { }
        protected virtual void OnOK() { DialogResult = true; Close(); }
        protected virtual void OnClosed() { }
        public event System.ComponentModel.CancelEventHandler Closing;
        protected virtual void OnCancel() { DialogResult = false; Close(); }
        protected virtual void OnInitFocus() { }
        public IntPtr GetHandle() { return window == null ? IntPtr.Zero : new System.Windows.Interop.WindowInteropHelper(window).Handle; }
        protected virtual void OnClosing() { }
        protected virtual void OnLoaded() { }
    }
}
