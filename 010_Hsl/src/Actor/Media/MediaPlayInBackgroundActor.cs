/*
 * After the background-play toggle runs, refreshes the interface with Framework.Update(7, false).
 */
namespace Hsl.Actor.Media {
	/// <summary>
	/// 多媒体“后台播放”CheckBox动作
	/// </summary>
	internal class MediaPlayInBackgroundActor : HslActor {

        protected override void OnUpdate()
        {
            HslApp.Framework.Update(7, false);
        }
	}
}
