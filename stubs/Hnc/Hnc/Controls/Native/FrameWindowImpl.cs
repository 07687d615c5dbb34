// Stand-in for the vendor framework's FrameWindowImpl: the native window a frame is shown in.
namespace Hnc.Controls.Native
{
    public class FrameWindowImpl : System.Windows.Window
    {
        // The window carries the FrameWindowProperty mark while it is open, by which other processes find the frame window
        // among the process's windows (FrameManager.FindFirstFrameWindowImplHandle).
        public FrameWindowImpl()
        {
            System.IntPtr handle = System.IntPtr.Zero;
            SourceInitialized += (sender, e) => { handle = new System.Windows.Interop.WindowInteropHelper(this).Handle; SetProp(handle, FrameWindowProperty, new System.IntPtr(1)); };
            Closed += (sender, e) => RemoveProp(handle, FrameWindowProperty);
        }
        internal const string FrameWindowProperty = "Hnc.FrameWindowImpl";
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern bool SetProp(System.IntPtr hWnd, string name, System.IntPtr data);
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr RemoveProp(System.IntPtr hWnd, string name);
    }
}
