namespace Hsl.Actor.Media {
	
	/// <summary>
	/// 按钮“音量低”的动作
	/// </summary>
	internal class VolumeLowActor : HslActor {

	}		
}
