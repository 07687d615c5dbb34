// Stand-in for the vendor framework's FrameWindowImpl: the native window a frame is shown in.
namespace Hnc.Controls.Native
{
    public class FrameWindowImpl : System.Windows.Window
    {
        public FrameWindowImpl() { }
    }
}
