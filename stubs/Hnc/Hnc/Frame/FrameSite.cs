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
        public IntPtr GetSystemDialogHandle(Hnc.Controls.Views.FrameWindow frame) { return frame == null ? IntPtr.Zero : frame.GetWindowHandle(); }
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
