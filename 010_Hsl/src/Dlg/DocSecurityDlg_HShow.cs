/*
 * Opens the document security dialog with the show layout and makes the active show view its owner
 * window.
 */
using System;
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Office.Dlg;
using Drawing = System.Drawing;
using System.Windows.Interop;

namespace Hsl.Dlg
{
    public class DocSecurityDlg_HShow : DocSecurityDlg
    {
        public DocSecurityDlg_HShow(Engine engine)
            : base(engine, "hshow_doc_security_dlg.xml")
        {
            HslFrame frame = HslApp.Instance.Current;
            DialogImpl dlgimpl = GetNativeImpl() as DialogImpl;
            IntPtr show_hwnd = frame.FrameProxy.GetActiveShowView();
            // Ownership is set only when a show view window exists; otherwise the dialog keeps its
            // default owner.
            if (show_hwnd != IntPtr.Zero)
            {
                var interop = new WindowInteropHelper(dlgimpl);
                interop.Owner = show_hwnd;
            }
        }
    }
}
