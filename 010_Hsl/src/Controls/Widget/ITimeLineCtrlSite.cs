using System.Windows.Input;

namespace Hsl.Controls.Widget
{
    /// <summary>
    /// What the animation timeline asks of its host: the cursor for a drag kind.
    /// </summary>
    public interface ITimeLineCtrlSite
    {
        Cursor GetCursor(int type);
    }
}
