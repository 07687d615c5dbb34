// Stand-in for the vendor framework's BuildWindowCoreEventArgs (a hosted native window asks for its handle).
namespace Hnc.Controls
{
    public class BuildWindowCoreEventArgs : System.EventArgs
    {
        public BuildWindowCoreEventArgs(System.Runtime.InteropServices.HandleRef hwndParent) { HwndParent = hwndParent; }
        public System.Runtime.InteropServices.HandleRef HwndParent { get; private set; }
        public System.IntPtr NativeHandle { get; set; }
    }
}
