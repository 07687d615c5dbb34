/*
 * Drives two owner-drawn recolour preset lists with 45x45 images: the default list has 3 items in
 * group 0, and the duotone list has 14 items in group 1. The selected index comes from the UI
 * helper's image effect pair, whose Key is compared with the list's group index. Only the matching
 * list shows the pair's Value as selected; e.g. Key 1 with Value 5 selects item 5 in the duotone
 * list and leaves the default list at -1.
 */
using System.Collections.Generic;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Util;
using HslAppModule;
using HncParameterSetModule;

namespace Hsl.Updater.Background
{
    class BackgroundPictureRecolorListUpdater : HslListOwnerDrawUpdater
    {
        public BackgroundPictureRecolorListUpdater()
            : base()
        {
            ImageWidth = 45;
            ImageHeight = 45;
        }

        protected override void OnInitList(List list)
        {
            if (null == list)
                return;

            // Lists start with nothing selected until OnGetSelectedIndex supplies an index.
            list.SelectedIndex = -1;
        }

        protected override int OnGetItemCount(string id)
        {
            if (null == id)
                return -1;

            switch (id)
            {
                case BackgroundCommonCtrlID.List_IDC_Default:
                    return 3;
                case BackgroundCommonCtrlID.List_IDC_Duotone:
                    return 14;
            }
            // An id other than the two known lists yields -1 both here and in OnGetGroupIndex.
            return -1;
        }

        protected override int OnGetGroupIndex(string id)
        {
            if (null == id)
                return -1;

            switch (id)
            {
                case BackgroundCommonCtrlID.List_IDC_Default:
                    return 0;
                case BackgroundCommonCtrlID.List_IDC_Duotone:
                    return 1;
            }
            return -1;
        }

        protected override int OnGetSelectedIndex(string id)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return -1;

            HslUIHelper uihelper = frame.GetUIHelper();
            if (null == uihelper)
                return -1;

            KeyValuePair<int, int> imageEffectIndex = uihelper.GetImageEffectIndex();
            int effectID = imageEffectIndex.Key;
            int selectIndex = imageEffectIndex.Value;

            int groupIndex = OnGetGroupIndex(id);
            if ((int)effectID == groupIndex)
            {
                return selectIndex;
            }
            return -1;
        }
    }

}
