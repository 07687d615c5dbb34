/*
 * Supplies cursors to the timeline control by casting the integer type it receives to
 * HslThumbnailViewCursor.CursorType and returning that class's cursor.
 */
using System.Windows.Controls;
using System.Windows.Input;

namespace Hsl.Updater.Workspace
{
    class AnimationTimelineCtrlSite : Hsl.Controls.Widget.ITimeLineCtrlSite
    {
        public Cursor GetCursor(int type)
        {
            return Hsl.View.HslThumbnailViewCursor.GetCursor((Hsl.View.HslThumbnailViewCursor.CursorType)type);
        }
    }
}
