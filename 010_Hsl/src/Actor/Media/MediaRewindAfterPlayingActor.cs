/*
 * After the rewind-after-playing toggle runs, refreshes the interface with Framework.Update(7,
 * false).
 */
namespace Hsl.Actor.Media {
	/// <summary>
	/// 多媒体“播放完返回开头”CheckBox动作
	/// </summary>
	internal class MediaRewindAfterPlayingActor : HslActor {

        protected override void OnUpdate()
        {
            HslApp.Framework.Update(7, false);
        }
	}
}
