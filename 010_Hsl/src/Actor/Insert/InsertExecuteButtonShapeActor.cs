/*
 * Builds the engine parameter set for inserting a shape from the ribbon's math-formula gallery. It
 * nests a group set that gives the shape class and the chosen item.
 */
using System.Windows.Forms;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hsl.Define;
using Hsl.Util;
using HncParameterSetModule;
using HslAppModule;

namespace Hsl.Actor.Insert {
    /// <summary>
    /// 插入拖拉外形扩展Ribbon按钮动作：插入对应的公式
    /// </summary>
    internal class InsertExecuteButtonShapeActor : HslSelectEditableActor {
		protected override HncParameterSetModule.HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex) {
			if ((groupIndex == -1) && (itemIndex == -1)) return null;

			HncParameterSetModule.HncParameterSet engineSet = new HncParameterSetModule.HncParameterSet(SetId);
			engineSet.SetUInt(28673, 6, 0);		// 常规形状

            // The nested set has id 12289 and is attached under 28672. Its 28673 slot carries
            // itemIndex as the specific shape.
            HncParameterSetModule.HncParameterSet mathFormulaGroupSet = new HncParameterSetModule.HncParameterSet(12289);
            mathFormulaGroupSet.SetUInt(28672, 9, 8);		// 类型：数学公式类 见HslShapeStyle
            mathFormulaGroupSet.SetUInt(28673, 9, itemIndex);	// 具体类型 见HslShapeStyle_InsertShape
            engineSet.SetItemSet(28672, mathFormulaGroupSet);

			return engineSet;
		}
    }
}
