// Stand-in for the vendor framework's HwndHostWidget (hosts a native window; the app supplies it in BuildWindowCore).
namespace Hnc.Controls.Widgets
{
    public class HwndHostWidget : Widget
    {
        public HwndHostWidget() { }
        public HwndHostWidget(Hnc.Controls.Engine engine) : base(engine) { }
        public event System.EventHandler<Hnc.Controls.BuildWindowCoreEventArgs> BuildWindowCore;
        // Asks the app for the native window to host under parent; returns the handle it gave.
        public System.IntPtr CreateHostedWindow(System.IntPtr parent)
        {
            Hnc.Controls.BuildWindowCoreEventArgs args = new Hnc.Controls.BuildWindowCoreEventArgs(new System.Runtime.InteropServices.HandleRef(this, parent));
            if (BuildWindowCore != null)
                BuildWindowCore(this, args);
            return args.NativeHandle;
        }
    }
}
