// Stand-in for the vendor framework's IFrameSite.
using System;
using System.Collections.Generic;

namespace Hnc.Controls
{
    public interface IFrameSite
    {
        Command GetCommand(string commandName);
        Command GetCommand(int actionId);
        Hnc.Controls.Views.FrameWindow CurrentFrame { get; }
        IntPtr GetSystemDialogHandle(Hnc.Controls.Views.FrameWindow frame);
        bool IsShowRecentFileList { get; set; }
        int MaxRecentFileCount { get; set; }
        bool UseTempFileRecentFileList { get; set; }
        bool UseOtherAppRecentFileList { get; set; }
        int MaxRecentFontCount { get; set; }
        bool IsShowToastTip { get; set; }
        bool IsBallonTip { get; set; }
        bool IsCategoryFontNameCombo { get; set; }
        bool UseFontNameOwnerDrawImage { get; set; }
        bool IsFontNamePreview { get; set; }
        bool HasRecentFontName { get; set; }
        void ChangeSkin(string skinName, bool isPreview);
    }
}
