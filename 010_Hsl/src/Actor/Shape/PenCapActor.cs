/*
 * Turns the item picked in a cap list into a line parameter set whose pen begin-cap property holds
 * that item's index unchanged.
 */
using HncParameterSetModule;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hsl.Define;

namespace Hsl.Actor.Shape
{
    /// <summary>
    /// 线条箭帽式列表编辑命令
    /// </summary>
    class PenCapActor : HslSelectEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            HncParameterSet lineParamSet = new HncParameterSet(SetId);
            lineParamSet.SetUInt((int)SkDef.HSL_PROPERTY_LINE_PEN_BEGIN_CAP, 6, itemIndex);
            return lineParamSet;
        }
    }
}
