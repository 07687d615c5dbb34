/*
 * Reuses the animation effect dialog actor, created with the AudioPlay dialog type.
 */
using Hnc.Office.Dlg;

using Hsl.Controls;
using Hsl.Define;
using Hsl.Actor.Animation;

namespace Hsl.Actor.Media {

	/// <summary>
	/// 播放音频设置 
	/// </summary>
	internal class MediaAudioPlaySettingActor : AnimationEffectConfigDlgActor {

		public MediaAudioPlaySettingActor()
			: base(DlgType.AudioPlay) {
		}

	}
}
