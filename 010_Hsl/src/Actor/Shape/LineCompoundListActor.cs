using TalretecParameterSetModule;
using Talretec.Controls;
using Talretec.Controls.Widgets;
using Talretec.Controls.MenuList;
using Hsl.Define.Shape;
using Talretec.Office.HShow;
using Hsl.Define;

namespace Hsl.Actor.Shape
{
    /// <summary>
    /// 复合线类型编辑命令
    /// </summary>
    class LineCompoundListActor : HslSelectEditableActor
    {
        /// <summary>
        /// The item index is sent directly as the compound line type, so the list order must follow
        /// the engine's type order.
        /// </summary>
        protected override TalretecParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            TalretecParameterSet lineParamSet = new TalretecParameterSet(SetId);

            lineParamSet.SetUInt((int)SkDef.HSL_PROPERTY_LINE_PEN_COMPOUNT_TYPE, 6, itemIndex);
            return lineParamSet;
        }
    }
}
