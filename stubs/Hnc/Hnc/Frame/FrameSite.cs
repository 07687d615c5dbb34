// Stand-in for the vendor framework's frame site: the frame settings and commands the control engine's dialogs read.
using System;
namespace Hnc.Frame
{
    public class FrameSite : Hnc.Controls.IFrameSite
    {
        public FrameSite(FrameEngine frameEngine) { FrameEngine = frameEngine; }
        public FrameEngine FrameEngine { get; private set; }
        public Hnc.Controls.Command GetCommand(string commandName) { return FrameEngine.CommandManager.GetCommand(commandName); }
        public Hnc.Controls.Command GetCommand(int actionId) { return FrameEngine.CommandManager.GetCommand(actionId); }
        public Hnc.Controls.Views.FrameWindow CurrentFrame { get { return FrameEngine.FrameManager.CurrentFrame; } }
        // The system dialog (window class #32770) the frame's window owns and that is open over it, else zero.
        public IntPtr GetSystemDialogHandle(Hnc.Controls.Views.FrameWindow frame)
        {
            IntPtr owner = frame == null ? IntPtr.Zero : frame.GetWindowHandle();
            IntPtr popup = owner == IntPtr.Zero ? IntPtr.Zero : GetWindow(owner, GW_ENABLEDPOPUP);
            if (popup == IntPtr.Zero || popup == owner)
                return IntPtr.Zero;
            System.Text.StringBuilder className = new System.Text.StringBuilder(16);
            GetClassName(popup, className, className.Capacity);
            return className.ToString() == "#32770" ? popup : IntPtr.Zero;
        }
        private const uint GW_ENABLEDPOPUP = 6;
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern IntPtr GetWindow(IntPtr hWnd, uint command);
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int GetClassName(IntPtr hWnd, System.Text.StringBuilder className, int maxCount);
        public bool IsShowRecentFileList { get; set; } = true;
        public int MaxRecentFileCount { get; set; } = 10;
        public bool UseTempFileRecentFileList { get; set; }
        public bool UseOtherAppRecentFileList { get; set; }
        public int MaxRecentFontCount { get; set; } = 5;
        public bool IsShowToastTip { get; set; } = true;
        public bool IsBallonTip { get; set; } = true;
        public bool IsCategoryFontNameCombo { get; set; }
        public bool UseFontNameOwnerDrawImage { get; set; } = true;
        public bool IsFontNamePreview { get; set; }
        public bool HasRecentFontName { get; set; }
        public string SkinName { get; private set; }
        public void ChangeSkin(string skinName, bool isPreview) { SkinName = skinName; }
    }
}
