/*
 * Sets only the selection of a variant-type list: row 0 when the current frame's transition has ID
 * 23 and attribute type 0, otherwise -1. It never adds or removes rows, and it leaves the widget
 * untouched when the widget is not an ISelectEditable List with an Id or no frame is current.
 */
using Hnc.Controls.Widgets;

namespace Hsl.Updater.Transition
{
    class TransitionOptionVTypeListUpdater : HslUpdater
    {
        protected override void OnUpdate(Widget widget, int flag)
        {
            if (!(widget is ISelectEditable))
            {
                return;
            }

            List targetWidget = widget as List;
            if (targetWidget == null || targetWidget.Id == null)
            {
                return;
            }

            HslFrame hslFrame = HslApp.Instance.Current;
            if (hslFrame == null)
            {
                return;
            }

            int currentIndex = -1;

            int iTransitionID = hslFrame.GetTransitionID();
            int attType = hslFrame.GetAttributeType(iTransitionID);
            if (attType == 0 && iTransitionID == 23)
            {
                currentIndex = 0;
            }

            targetWidget.SelectedIndex = currentIndex;
        }
    }
}
