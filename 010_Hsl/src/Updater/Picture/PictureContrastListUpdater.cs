/*
 * Works out which item of a contrast list should show as selected. It asks the current frame's UI
 * helper for an item index and a group index, and returns the item only when the group matches the
 * group that the list id stands for.
 */
using System;
using System.Collections.Generic;

namespace Hsl.Updater.Picture
{
    class PictureContrastListUpdater : HslSelectEditableUpdater
    {
        protected override int OnGetSelectedIndex(string id)
        {
            Hsl.HslFrame frame = Hsl.HslApp.Instance.Current;
            if (null == frame)
            {
                return -1;
            }
            HslAppModule.HslUIHelper uiHelper = frame.GetUIHelper();
            if (null == uiHelper)
            {
                return -1;
            }
            // IDC_High maps to group 0 and IDC_Low to group 1. For example, item 2 in group 0
            // gives 2 for IDC_High and -1 for IDC_Low. Any other id keeps -1, so it matches only
            // when the helper's group is -1.
            KeyValuePair<int/*itemIndex*/, int /*groupIndex*/> GroupItemIndex = uiHelper.GetPictrueContrastIndex();
            int groupIndex = GroupItemIndex.Value;
            int itemIndex = GroupItemIndex.Key;
            int sendUIGroupIndex = -1;
            if (id.Equals("IDC_High"))
            {
                sendUIGroupIndex = 0;
            }
            else if (id.Equals("IDC_Low"))
            {
                sendUIGroupIndex = 1;
            }
            if (groupIndex == sendUIGroupIndex)
            {
                return itemIndex;
            }
            return -1;
        }
    }
}
