namespace Hsl.Actor.Master {
	/// <summary>
	/// 切换母版页脚状态
	/// </summary>
	internal class ToggleMasterFooterActor : HslActor {

	}
}
