// Stand-in for the vendor frame's UserConfigDlg: the user settings dialog of the frame.
using Hnc.Controls;

namespace Hnc.Frame
{
    public class UserConfigDlg : Hnc.Controls.Views.Dialog
    {
        public UserConfigDlg(Engine engine, FrameEngine frameEngine) : base(engine, "UserConfigDlg") { FrameEngine = frameEngine; }

        public FrameEngine FrameEngine { get; private set; }
    }
}
