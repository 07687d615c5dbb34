/*
 * Turns the selected item of the equation list into an engine parameter set, with the item index
 * stored in slot 16384.
 */
using System.Windows.Forms;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hsl.Define;
using HncParameterSetModule;
using HslAppModule;
namespace Hsl.Actor.Insert {
	/// <summary>
	/// 公式插入编辑
	/// </summary>
	internal class InsertEquationListActor : HslSelectEditableActor {
		protected override HncParameterSetModule.HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex) {
			// When both indices are -1, nothing is selected, so no set is built.
			if ((groupIndex == -1) && (itemIndex == -1)) return null;

			HncParameterSetModule.HncParameterSet engineSet = new HncParameterSetModule.HncParameterSet(SetId);
			engineSet.SetUInt(16384, 8, itemIndex);

			return engineSet;
		}
	}
}
