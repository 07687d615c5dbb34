using Hnc.Controls;
using Hsl.Define;

namespace Hsl.Actor.Picture {
	/// <summary>
	/// 图片撤消格式
	/// </summary>
	internal class OriginPictureActor : HslActor {

	}
}
