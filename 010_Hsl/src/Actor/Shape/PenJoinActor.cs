/*
 * Turns the item picked in a join list into a line parameter set whose pen join property holds a
 * remapped value.
 */
using HncParameterSetModule;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hsl.Define;

namespace Hsl.Actor.Shape
{
    /// <summary>
    /// 线条连接类型编辑命令
    /// </summary>
    class PenJoinActor : HslSelectEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            // List order differs from the stored values: item 0 stores 1, item 1 stores 2 and item
            // 2 stores 0.
            int[] penJoin = new int[3] { 1, 2, 0 };

            HncParameterSet lineParamSet = new HncParameterSet(SetId);
            lineParamSet.SetUInt((int)SkDef.HSL_PROPERTY_LINE_PEN_JOIN, 6, penJoin[itemIndex]);
            return lineParamSet;
        }
    }
}
