using Talretec.Controls;
using Talretec.Controls.AttrType;
using Talretec.Controls.Widgets;
using Talretec.Controls.Graphics;
using Talretec.Controls.Structs;
using Talretec.Controls.Widgets.Ribbon;

namespace Hsl.Updater.StatusBar
{
    /// <summary>
    /// Checked state of the slide-note toggle in the status-bar menu.
    /// </summary>
    class StatusBarSlideNoteModeMenuUpdater : HslCheckableUpdater
    {
        protected override bool OnIsChecked()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }


            return frame.StatusBarState.IsStatusBarSlideNoteMenu;
        }
    }
}
