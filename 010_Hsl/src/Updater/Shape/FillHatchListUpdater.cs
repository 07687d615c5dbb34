/*
 * Supplies an owner-drawn list of 48 hatch patterns drawn at 42 by 42, all in the main hatch
 * group. It selects the pattern that the helper reports for the current brush.
 */
using System.Collections.Generic;
using Hnc.Controls;
using Hnc.Controls.Widgets;

namespace Hsl.Updater.Shape
{
    class FillHatchListUpdater : HslListOwnerDrawUpdater
    {
        public FillHatchListUpdater()
        {
            ImageWidth = 42;
            ImageHeight = 42;
        }

        protected override void OnInitList(List list)
        {
            if (list == null)
                return;

            list.SelectedIndex = -1;
        }

        protected override int OnGetItemCount(string id)
        {
            return 48;
        }

        protected override int OnGetGroupIndex(string id)
        {
            return ((int)HslAppModule.GroupType.GROUPTYPE_Hatch_Main);
        }

        protected override int OnGetSelectedIndex(string id)
        {
            HslFrame hslFrame = HslApp.Instance.Current;
            if (hslFrame == null)
            {
                return -1;
            }

            HslAppModule.HslUIHelper helper = hslFrame.GetUIHelper();
            if (helper == null)
            {
                return -1;
            }

            // The helper's index becomes the list selection unchanged; a missing frame or helper
            // yields -1 instead.
            return helper.GetHatchBrushIndex();
        }
    }
}
