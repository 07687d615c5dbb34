/*
 * After jumping to the start, refreshes the interface by calling Framework.Update(7, false).
 */
namespace Hsl.Actor.Media {
	/// <summary>
	/// 多媒体“跳转到最前”
	/// </summary>
	internal class MediaPrevActor : HslActor {

        protected override void OnUpdate()
        {
            HslApp.Framework.Update(7, false);
        }
	}
}
