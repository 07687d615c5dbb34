using HncParameterSetModule;

namespace Hsl.Actor.Master {

	/// <summary>
	/// 删除幻灯片母版
	/// </summary>
	internal class DeleteMasterActor : HslActor {

	}
}
