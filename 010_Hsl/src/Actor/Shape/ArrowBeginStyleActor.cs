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
    /// 箭头线始端类型编辑命令
    /// </summary>
    class ArrowBeginStyleActor : HslSelectEditableActor
    {
        /// <summary>
        /// The item index is sent directly as the begin arrow style, so the menu order must match
        /// the engine's style values.
        /// </summary>
        protected override TalretecParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            TalretecParameterSet lineParamSet = new TalretecParameterSet(SetId);

            lineParamSet.SetUInt((int)SkDef.HSL_PROPERTY_LINE_BEGIN_STYLE, 6, itemIndex);
            return lineParamSet;
        }
    }
}
