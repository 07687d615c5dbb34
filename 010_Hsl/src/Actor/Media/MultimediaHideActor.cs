/*
 * Once the hide toggle has run, refreshes the interface through Framework.Update(7, false).
 */
namespace Hsl.Actor.Media {
	/// <summary>
	/// 多媒体“隐藏”CheckBox动作
	/// </summary>
	internal class MultimediaHideActor : HslActor {

        protected override void OnUpdate()
        {
            HslApp.Framework.Update(7, false);
        }
	}
}
