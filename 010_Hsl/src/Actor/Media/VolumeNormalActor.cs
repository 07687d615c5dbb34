namespace Hsl.Actor.Media{
	
	/// <summary>
	/// 按钮“音量中”的动作
	/// </summary>
	internal class VolumeNormalActor : HslActor {

	}		
}
