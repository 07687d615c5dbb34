/*
 * Turns the item picked in a selectable list into a line parameter set whose begin-style property
 * holds that item's index unchanged, for the base editable actor to apply.
 */
using HncParameterSetModule;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hsl.Define;

namespace Hsl.Actor.Shape
{
    /// <summary>
    /// 箭头线始端类型编辑命令
    /// </summary>
    class ArrowBeginStyleActor : HslSelectEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            HncParameterSet lineParamSet = new HncParameterSet(SetId);

            lineParamSet.SetUInt((int)SkDef.HSL_PROPERTY_LINE_BEGIN_STYLE, 6, itemIndex);
            return lineParamSet;
        }
    }
}
