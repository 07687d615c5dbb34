using HslAppModule;
using Hnc.Controls;
using Hnc.Office.Dlg;
using HncParameterSetModule;

namespace Hsl.Actor.Master {
	/// <summary>
	/// 插入幻灯片母版
	/// </summary>
	internal class InsertSlideMasterActor : HslActor {

	}
}
