/*
 * Sends the selected border line style to the engine as the item index in slot 28673, and asks for
 * an initial selection in the list.
 */
using Hnc.Controls.Widgets;
using HncParameterSetModule;

using Hsl.Controls;
using Hsl.Define;
using HslAppModule;
namespace Hsl.Actor.Picture {

	/// <summary>
	/// 图片边框下 细线类型 
	/// </summary>
	internal class PictureBorderStyleListActor : HslSelectEditableActor {
		protected override HncParameterSetModule.HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex) {
            HncParameterSetModule.HncParameterSet outParam = new HncParameterSetModule.HncParameterSet(SetId);            
            // The group index is not used.
            outParam.SetUInt(28673, 9, itemIndex);

			return outParam;
		}

		protected override bool OnIsInitSelection() {
			return true;
		}
	}
}
