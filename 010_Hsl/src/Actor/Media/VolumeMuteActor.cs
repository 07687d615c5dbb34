namespace Hsl.Actor.Media {
	
	/// <summary>
	/// CheckBox Mute动作
	/// </summary>
	internal class VolumeMuteActor : HslActor {

	}		
}
