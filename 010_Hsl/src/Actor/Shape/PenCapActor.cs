using TalretecParameterSetModule;
using Talretec.Controls;
using Talretec.Controls.Widgets;
using Talretec.Controls.MenuList;
using Hsl.Define.Shape;
using Hsl.Define;
using Talretec.Office.HShow;

namespace Hsl.Actor.Shape
{
    /// <summary>
    /// 线条箭帽式列表编辑命令
    /// </summary>
    class PenCapActor : HslSelectEditableActor
    {
        /// <summary>
        /// The item index is sent directly as the begin cap, so the menu order must match the
        /// engine's cap values.
        /// </summary>
        protected override TalretecParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            TalretecParameterSet lineParamSet = new TalretecParameterSet(SetId);
            lineParamSet.SetUInt((int)SkDef.HSL_PROPERTY_LINE_PEN_BEGIN_CAP, 6, itemIndex);
            return lineParamSet;
        }
    }
}
