/*
 * After jumping to the end, refreshes the interface by calling Framework.Update(7, false).
 */
namespace Hsl.Actor.Media {
	/// <summary>
	/// 多媒体“跳转到最后”
	/// </summary>
	internal class MediaNextActor : HslActor {

        protected override void OnUpdate()
        {
            HslApp.Framework.Update(7, false);
        }
	}
}
