using HslAppModule;

namespace Hsl.Actor.Master {
	/// <summary>
	/// 切换（母版）标题页状态
	/// </summary>
	internal class ToggleMasterTitleActor : HslActor {

	}
}
