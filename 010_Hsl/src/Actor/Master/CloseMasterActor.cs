using HslAppModule;

namespace Hsl.Actor.Master {
	/// <summary>
	/// 关闭应用程序按钮动作
	/// </summary>
	internal class CloseMasterActor : HslActor {

	}
}
