using Hnc.Office.Dlg;

namespace Hsl.Actor.Insert {

	/// <summary>
	/// 复制幻灯片
	/// </summary>
	internal class DuplicateSlideActor : HslActor {	

	}
}
