/*
 * After the full-screen toggle runs, refreshes the interface with Framework.Update(7, false).
 */
namespace Hsl.Actor.Media {
	/// <summary>
	/// 多媒体“全屏播放”CheckBox动作
	/// </summary>
	internal class MultimediaFullScreenPlayActor : HslActor {

        protected override void OnUpdate()
        {
            HslApp.Framework.Update(7, false);
        }
	}
}
