namespace Hsl.Actor.Media {
	
	/// <summary>
	/// 预览暂停多媒体
	/// </summary>
	internal class PreviewPauseMediaActor : HslActor {
	}		
}
