/*
 * Extends the base update so that a checkable widget's check mark follows whether the current
 * frame reports ActionId as checked. Widgets that are not checkable are left unchanged. With no
 * current frame, the widget is shown unchecked.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;

namespace Hsl.Updater
{
    class HslCheckableUpdater : HslUpdater
    {
        #region Methods

        protected override void OnUpdate(Widget widget, int flag)
        {
            if (!(widget is ICheckable))
            {
                return;
            }

            var checkable = widget as ICheckable;
            checkable.IsChecked = OnIsChecked();
        }

        protected virtual bool OnIsChecked()
        {
            HslFrame frame = HslApp.Instance.Current;

            if (frame == null)
            {
                return false;
            }

            return frame.IsCheckedAction(ActionId);
        }
        #endregion
    }
}
