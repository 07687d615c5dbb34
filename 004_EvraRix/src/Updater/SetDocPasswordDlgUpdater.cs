/*
 * Enables or disables the password-setting widget from the privacy view's selected tab. A tab with
 * no checkable items, or tab 5, disables it. Otherwise, the privacy manager decides from the
 * collected indexes.
 */
using System.Collections.Generic;
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;

namespace EvraRix.Updater
{
    class SetDocPasswordDlgUpdater : IUpdater
    {
        #region IUpdater 멤버

        public void Update(Widget widget, int flag)
        {
            int index = EvraRixApp.Instance.privacyView.mainTab.SelectedIndex;
            ListView listView = EvraRixApp.Instance.privacyView.listViewList[index];

            // 항목이 없으면 비활성화
            if (listView.CheckableIndexes.Count == 0 || index == 5)
            {
                ((View)widget).IsEnabled = false;
                return;
            }

            List<int> checkedViewIndexes = new List<int>();
            // ToTotalIndexes fills checkedViewIndexes from this list view. A false return disables
            // the widget without asking the privacy manager.
            if (false == EvraRixApp.Instance.privacyView.ToTotalIndexes(listView, ref checkedViewIndexes))
            {
                ((View)widget).IsEnabled = false;
                return;
            }

            // 항목은 하나라도 활성화에 있는 것을 찾으면 됨
            bool enable = EvraRixApp.Instance.PrivacyManagerProxy.IsEnablePWChecked(checkedViewIndexes);

            ((View)widget).IsEnabled = enable;
        }

        #endregion
    }
}
