/*
 * Works out which item of a brightness list should show as selected. It asks the current frame's
 * UI helper for an item index and a group index, and returns the item only when the group matches
 * the group that the list id stands for.
 */
using System;
using System.Collections.Generic;

namespace Hsl.Updater.Picture
{
    class PictureBrightnessListUpdater : HslSelectEditableUpdater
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
            // IDC_Light maps to group 0 and IDC_Dark to group 1. For example, a helper pair of
            // item 3 in group 1 gives 3 for IDC_Dark and -1 for IDC_Light. Any other id keeps -1,
            // so it matches only when the helper's group is -1.
            KeyValuePair<int/*itemIndex*/, int /*groupIndex*/> GroupItemIndex = uiHelper.GetPictrueBrightnessIndex();
            int groupIndex = GroupItemIndex.Value;
            int itemIndex = GroupItemIndex.Key;
            int sendUIGroupIndex = -1;
            if (id.Equals("IDC_Light"))
            {
                sendUIGroupIndex = 0;
            }
            else if (id.Equals("IDC_Dark"))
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
