/*
 * Relies wholly on its base actor; the empty constructor sets no state.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hsl.Controls;
using Hsl.Define;

namespace Hsl.Actor.Picture {
    /// <summary>
    /// 图片没边框
    /// </summary>
	internal class PictureBorderStyleNoneActor : HslActor {

		public PictureBorderStyleNoneActor() {
		}

	}
}
