namespace Hsl.Actor.Media {
	
	/// <summary>
	/// 按钮“音量高”的动作
	/// </summary>
	internal class VolumeHighActor : HslActor {

	}		
}
