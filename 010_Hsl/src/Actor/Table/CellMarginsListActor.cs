/*
 * Cell margin list that sends no parameter set. Item indexes 0 to 3 choose the top, bottom, left
 * and right margin attribute actions in that order; any other index gives -1.
 */
using Hnc.Controls.Widgets;
using Hsl.Define;
using HncParameterSetModule;

namespace Hsl.Actor.Table
{
    class CellMarginsListActor : HslSelectEditableActor
    {
        /// <summary>
        /// Returns null for every item, so the chosen margin reaches the engine only through the
        /// action id below.
        /// </summary>
        protected override HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            return null;
        }

        protected override int OnGetActionId(int groupIndex, int itemIndex)
        {
            switch (itemIndex)
            {
                case 0:
                    return (int)HslDef.HslTableFrameAction.HSL_ACTION_TABLE_CELLMARGINSATTRIBUTE_TOP;
                case 1:
                    return (int)HslDef.HslTableFrameAction.HSL_ACTION_TABLE_CELLMARGINSATTRIBUTE_BOTTOM;
                case 2:
                    return (int)HslDef.HslTableFrameAction.HSL_ACTION_TABLE_CELLMARGINSATTRIBUTE_LEFT;
                case 3:
                    return (int)HslDef.HslTableFrameAction.HSL_ACTION_TABLE_CELLMARGINSATTRIBUTE_RIGHT;
            }
            return -1;
        }
    }
}
