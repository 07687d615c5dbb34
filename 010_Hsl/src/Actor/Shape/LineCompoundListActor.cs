/*
 * Turns the item picked in a compound-line list into a line parameter set whose compound type
 * property holds that item's index unchanged.
 */
using HncParameterSetModule;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hsl.Define;

namespace Hsl.Actor.Shape
{
    /// <summary>
    /// 复合线类型编辑命令
    /// </summary>
    class LineCompoundListActor : HslSelectEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            HncParameterSet lineParamSet = new HncParameterSet(SetId);

            lineParamSet.SetUInt((int)SkDef.HSL_PROPERTY_LINE_PEN_COMPOUNT_TYPE, 6, itemIndex);
            return lineParamSet;
        }
    }
}
