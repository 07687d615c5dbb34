/*
 * Supplies an owner-drawn list of 18 gradient presets drawn at 42 by 42 for shape fills. The list
 * is split into a light group and a dark group by list id. It selects the preset that matches the
 * current base brush.
 */
using System;
using System.Collections.Generic;
using Hnc.Controls;
using Hnc.Controls.Widgets;

namespace Hsl.Updater.Shape
{
    class FillGradationListUpdater : HslListOwnerDrawUpdater
    {
        public FillGradationListUpdater()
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
            return 18;
        }

        /// <summary>
        /// IDC_Bright maps to the light group and IDC_Dark to the dark group; null yields 0 and any
        /// other id yields the light group.
        /// </summary>
        protected override int OnGetGroupIndex(string id)
        {
            if (id == null)
            {
                return 0;
            }

            if (id.Equals("IDC_Bright"))
            {
                return ((int)HslAppModule.GroupType.GROUPTYPE_Gradation_Light);
            }

            if (id.Equals("IDC_Dark"))
            {
                return ((int)HslAppModule.GroupType.GROUPTYPE_Gradation_Dark);
            }

            // default
            return ((int)HslAppModule.GroupType.GROUPTYPE_Gradation_Light);
        }

        /// <summary>
        /// Only the list whose group matches the current brush gets a selection. For example, Key 3
        /// with Value true selects item 3 in IDC_Bright and returns -1 for IDC_Dark.
        /// </summary>
        protected override int OnGetSelectedIndex(string id)
        {
            if (id == null)
            {
                return -1;
            }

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

            KeyValuePair<int, bool> kv = helper.GetGradientBrushIndex(HslAppModule.ParameterType.ePT_BrushBase);

            int value = kv.Value == true ? ((int)HslAppModule.GroupType.GROUPTYPE_Gradation_Light) : ((int)HslAppModule.GroupType.GROUPTYPE_Gradation_Dark);
            int key = kv.Key;
            int groupIndex = OnGetGroupIndex(id);
            if (value == groupIndex)
            {
                return key;
            }

            return -1;
        }

    }
}
