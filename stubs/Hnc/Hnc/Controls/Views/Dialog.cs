// Stand-in for the vendor framework's Dialog.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Views
{
    public class Dialog : View, Hnc.Controls.IDialog
    {
        private System.Windows.Window window;
        public Dialog() { }
        // Shows the layout the app ships under xmlName; its dialog buttons IDC_Ok and IDC_Cancel end the dialog through OnOK and OnCancel.
        public Dialog(Hnc.Controls.Engine engine, string xmlName) : base(engine)
        {
            XmlName = xmlName;
            View layout = Hnc.Frame.Loader.UxXmlLoader.Load(xmlName, engine);
            if (layout == null)
                return;
            Content = layout;
            Hnc.Controls.Widgets.DialogButton ok = Find("IDC_Ok", true, this) as Hnc.Controls.Widgets.DialogButton;
            if (ok != null)
                ok.Commanding += (sender, e) => OnOK();
            Hnc.Controls.Widgets.DialogButton cancel = Find("IDC_Cancel", true, this) as Hnc.Controls.Widgets.DialogButton;
            if (cancel != null)
                cancel.Commanding += (sender, e) => OnCancel();
        }
        public string XmlName { get; private set; }
        public Hnc.Controls.Engine Engine { get { return ControlEngine; } }
        public bool? DialogResult { get; set; }
        public string Caption { get; set; }
        public bool? ShowDialog()
        {
            window = new Hnc.Controls.Native.DialogImpl { Content = this, Owner = owner == null ? null : owner.window, SizeToContent = System.Windows.SizeToContent.WidthAndHeight, Title = Caption ?? string.Empty };
            window.Closed += (sender, e) => OnClosed();
            window.Loaded += (sender, e) => OnLoaded();
            window.SizeChanged += (sender, e) => OnSizeChanged();
            window.Closing += (sender, e) => { OnClosing(); if (Closing != null) Closing(this, e); if (e.Cancel) DialogResult = null; };
            OnInitDialog();
            // The caption OnInitDialog sets is the title shown.
            window.Title = Caption ?? string.Empty;
            OnInitFocus();
            window.ShowDialog();
            return DialogResult;
        }
        public void Close() { if (window != null) window.Close(); }
        // Shows the dialog without waiting for it to close; a dialog already open is brought back in its window.
        public void Show()
        {
            if (open) { window.Show(); window.Activate(); return; }
            window = new Hnc.Controls.Native.DialogImpl { Content = this, SizeToContent = System.Windows.SizeToContent.WidthAndHeight, Title = Caption ?? string.Empty };
            window.Closing += (sender, e) => { OnClosing(); if (Closing != null) Closing(this, e); };
            window.Closed += (sender, e) => { open = false; OnClosed(); };
            OnInitDialog();
            open = true;
            window.Show();
        }
        private bool open;
        public delegate void DRMEventHandler(object sender, DRMEventArgs e);
        // Raised to ask whether a widget's command may run under the document's rights; with no check subscribed, it may.
        public event DRMEventHandler CheckDRMCommand;
        protected bool OnCheckDRMCommand(object sender) { DRMEventArgs e = new DRMEventArgs { Handled = CheckDRMCommand == null }; if (CheckDRMCommand != null) CheckDRMCommand(sender, e); return e.Handled; }
        public Hnc.Controls.IView Find(string id) { return Find(id, true); }
        public T Find<T>(string id) where T : class { return Find(id, true) as T; }
        protected virtual void OnInitDialog() { }
        protected virtual void OnOK() { DialogResult = true; Close(); }
        protected virtual void OnClosed() { }
        public event System.ComponentModel.CancelEventHandler Closing;
        protected virtual void OnCancel() { DialogResult = false; Close(); }
        protected virtual void OnInitFocus() { }
        public IntPtr GetHandle() { return window == null ? IntPtr.Zero : new System.Windows.Interop.WindowInteropHelper(window).Handle; }
        protected virtual void OnClosing() { }
        protected virtual void OnLoaded() { }
        protected virtual void OnSizeChanged() { }
        // Whether the values entered may be applied.
        protected virtual bool OnCheckValidateValue() { return true; }
        private Dialog owner;
        // The window the dialog is shown in once it is open.
        public override System.Windows.FrameworkElement GetNativeImpl() { return window ?? base.GetNativeImpl(); }
        public void SetOwner(Dialog owner) { this.owner = owner; }
        public void HideWindow(bool hide) { if (window != null) window.Hide(); }
        public void ShowWindow() { if (window != null) window.Show(); }
        public System.Windows.Visibility DialogButtonPanelVisibility { get; set; }
        public bool HelpVisibility { get; set; } = true;
        public string Help { get; set; }
        // The panel the layout's widgets are loaded into.
        public Hnc.Controls.Panels.Panel MainPanel { get { Hnc.Controls.Panels.Panel panel = Content as Hnc.Controls.Panels.Panel; if (panel == null) Content = panel = new Hnc.Controls.Panels.Panel(Engine); return panel; } }
    }
}
