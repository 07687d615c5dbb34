using Hnc.Controls;
using HslAppModule;

namespace Hsl.Actor.Master {

	/// <summary>
	/// 保留幻灯片母版
	/// </summary>
	internal class KeepMasterActor : HslActor {

		#region Override Method

		/// <summary>
		/// 动作执行后的更新，如菜单或者按钮等
		/// </summary>
		protected override void OnUpdate() {

			// 这里重新绘制图层
			HslApp.Framework.Update(64, false);
		}
		#endregion Override Method

	}
}
