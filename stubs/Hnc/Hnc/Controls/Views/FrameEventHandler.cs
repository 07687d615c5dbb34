// Stand-in for the vendor framework's FrameEventHandler.
namespace Hnc.Controls.Views
{
    public delegate void FrameEventHandler(FrameWindow frame);
}
