/*
 * Slide-show help dialog that, when a show view is active, sets that view's native window as the
 * owner of its own WPF window.
 */
using System;
using System.Windows;
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Office.Dlg;

namespace Hsl.Dlg
{
    class ShowHelpDlg : ParameterSetDlg
    {
        public enum ItemId
        {
            None = -1,
        };
        public enum SetId
        {
            Main = 0,
        };

        public ShowHelpDlg(Hnc.Controls.Engine engine)
            : base(engine, @"hshow_slide_show_help_dlg.xml")
        {
            HslFrame hFrame = HslApp.Instance.Current as HslFrame;
            
            DialogImpl dlg = this.GetNativeImpl() as DialogImpl;
            
            // IntPtr.Zero means there is no active show view, and the owner is then left as it is.
            IntPtr currentShowView = hFrame.FrameProxy.GetActiveShowView();
            if (currentShowView != IntPtr.Zero)
            {
                // WindowInteropHelper lets a native handle act as owner of a WPF window; this
                // relies on the native implementation being a Window, or the cast throws.
                System.Windows.Interop.WindowInteropHelper helper = new System.Windows.Interop.WindowInteropHelper((Window)dlg);
                helper.Owner = currentShowView;
            }
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();
        } 
    }
}
