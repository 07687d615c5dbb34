/*
 * Table style gallery. OnGetGroupIndex maps the four section ids General, Bright, Normal and Dark
 * to 0 through 3, and any other id to -1. OnGetParameterSet turns a group and item pair into
 * Category and Selection values.
 */
using System;
using Hnc.Controls.Widgets;

namespace Hsl.Actor.Table
{
    class TableStyleListActor : HslSelectEditableActor
    {
        protected override int OnGetGroupIndex(string id)
        {
            switch (id)
            {
                case "IDC_General": return 0;
                case "IDC_Bright": return 1;
                case "IDC_Normal": return 2;
                case "IDC_Dark": return 3;
            }
            return -1;
        }

        /// <summary>
        /// Returns null if either index is -1. Otherwise both indexes are stored as UInt16; for
        /// example, the Dark group (3) with item 5 gives Category 3 and Selection 5.
        /// </summary>
        protected override HncParameterSetModule.HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            if (groupIndex == -1 || itemIndex == -1)
            {
                return null;
            }

            HncParameterSetModule.HncParameterSet parameterSet = new HncParameterSetModule.HncParameterSet(SetId);
            parameterSet.SetUInt((int)HncParameterSetModule.HncParameterSet.ParameterId.Category, (int)HncParameterSetModule.HncParameterSet.ValueType.UInt16, groupIndex);
            parameterSet.SetUInt((int)HncParameterSetModule.HncParameterSet.ParameterId.Selection, (int)HncParameterSetModule.HncParameterSet.ValueType.UInt16, itemIndex);
            return parameterSet;
        }
    }
}
