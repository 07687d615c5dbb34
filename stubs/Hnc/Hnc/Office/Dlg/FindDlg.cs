// Stand-in for the vendor office framework's FindDlg: the words and options of its set, and buttons that raise the find events.
using System.Windows;
using Hnc.Controls.Widgets;

namespace Hnc.Office.Dlg
{
    public class FindDlg : ParameterSetDlg
    {
        public FindDlg(Hnc.Controls.Engine engine) : this(engine, "common_find_dlg.xml") { }
        protected FindDlg(Hnc.Controls.Engine engine, string xmlName) : base(engine, xmlName) { }

        // Raised with the dialog as sender: find next (OK), find all, replace, replace all; and when the dialog has closed.
        public event RoutedEventHandler ExecuteFind;
        public event RoutedEventHandler ExecuteFindAll;
        public event RoutedEventHandler ExecuteReplace;
        public event RoutedEventHandler ExecuteReplaceAll;
        public event RoutedEventHandler CloseDlg;

        // Item 0 is the word to find (IDC_FindString), 1 its replacement (IDC_ReplaceString), 2 to 11 the options (IDC_Option<item>).
        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            Binder.BindEdit(Find("IDC_FindString", true) as ITextEditable, Set, 0);
            Binder.BindEdit(Find("IDC_ReplaceString", true) as ITextEditable, Set, 1);
            for (int item = 2; item <= 11; item++)
                Binder.BindCheck(Find("IDC_Option" + item, true) as ICheckable, Set, item);
            On("IDC_FindAll", () => ExecuteFindAll);
            On("IDC_Replace", () => ExecuteReplace);
            On("IDC_ReplaceAll", () => ExecuteReplaceAll);
        }
        // OK finds the next match; the dialog stays open until it is closed.
        protected override void OnOK() { Raise(Find("IDC_Ok", true) as Widget, ExecuteFind); }
        protected override void OnClosed() { base.OnClosed(); if (CloseDlg != null) CloseDlg(this, new RoutedEventArgs()); }
        private void On(string id, System.Func<RoutedEventHandler> handler)
        {
            Button button = Find(id, true) as Button;
            if (button != null) button.Commanding += (sender, e) => Raise(button, handler());
        }
        // A button runs only when the document's rights let its command run (the dialog's CheckDRMCommand answers).
        private void Raise(Widget button, RoutedEventHandler handler)
        {
            if (handler != null && OnCheckDRMCommand((object)button))
                handler(this, new RoutedEventArgs());
        }
    }
}
