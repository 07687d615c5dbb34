using System.Collections.Generic;

namespace Hsl.Controls.Widget
{
    /// <summary>
    /// What the animation timeline reports to the pane: expanding, time changes, menus, scrolling and reordering.
    /// </summary>
    public interface ITimeLineNotify
    {
        void Notify_OnExpand(uint index, bool isExpand);
        void Notify_ChangeStartEndTime(uint index, uint startTime, uint endTime, uint textDelay);
        void Notify_PopUp_Context();
        void Notify_PopUp_Dialog(uint index);
        void Notify_SetAbstractScroll(bool positive);
        void NotifyChangeOrder(List<int> sourceIndexs, int targetIndex);
    }
}
