namespace Hsl.Actor.Media {
	
	/// <summary>
	/// 预览播放多媒体
	/// </summary>
	internal class PreviewPlayMediaActor : HslActor {
	}		
}
