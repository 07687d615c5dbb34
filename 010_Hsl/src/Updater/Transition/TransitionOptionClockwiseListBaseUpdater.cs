/*
 * Fills a list with ten numbered variant rows for the current transition. It selects the row of
 * the current direction only when the transition matches the mode set at construction: ID 22 in
 * clockwise mode, 4140 otherwise.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;

namespace Hsl.Updater.Transition
{
    class TransitionOptionClockwiseListBaseUpdater : HslUpdater
    {
        /// <summary>
        /// Fixed at construction by the subclasses; decides which single transition ID may produce
        /// a selection.
        /// </summary>
        protected bool IsCw { get; private set; }

        public TransitionOptionClockwiseListBaseUpdater(bool isCw)
        {
            IsCw = isCw;
        }

        protected override void OnUpdate(Widget widget, int flag)
        {
            if (!(widget is ISelectEditable))
            {
                return;
            }

            Hsl.Updater.Animation.AnimationOptionDirectionLinearUpdater.UpdatePopupMeasure(widget);

            List targetWidget = widget as List;
            if (targetWidget == null || targetWidget.Id == null)
            {
                return;
            }

            // Rows are cleared before the frame check, so with no current frame the list ends
            // empty and SelectedIndex is not assigned.
            targetWidget.RemoveAll();

            HslFrame hslFrame = HslApp.Instance.Current;
            if (hslFrame == null)
            {
                return;
            }

            int iTransitionID = hslFrame.GetTransitionID();
            int iCurrentDirection = hslFrame.GetTransitionDirection();

            int iCurSelectItem = -1;

            int cnt = 10;    // 变体切换的类型值固定为10
            string tempFormatString = HslApp.StringManager.GetFormatString("IDS_Transition_Option_Edit_Type");
            for (int i = 1; i <= cnt; i++)
            {
                string strCurrentItem = null;
                if (!string.IsNullOrEmpty(tempFormatString))
                {
                    strCurrentItem = string.Format(tempFormatString, i);
                }
                Data data = new Data(strCurrentItem, null);
                targetWidget.ItemsSource.Add(data);

                // Example: clockwise mode, transition 22 and current direction 3 select row 2;
                // with any other transition ID the index stays -1, so no row is selected.
                if (iCurrentDirection == i)
                {
                    bool bSelect = false;
                    if (IsCw && iTransitionID == 22)
                    {
                        bSelect = true;
                    }

                    if (!IsCw && iTransitionID == 4140)
                    {
                        bSelect = true;
                    }

                    if (bSelect)
                    {
                        iCurSelectItem = i - 1;
                    }
                }
            }

            targetWidget.SelectedIndex = iCurSelectItem;
        }
    }
}
