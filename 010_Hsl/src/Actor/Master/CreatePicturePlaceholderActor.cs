/*
 * Selects action 34063, which the base maps to a picture placeholder.
 */
namespace Hsl.Actor.Master {
	/// <summary>
	/// 生成图片占位符
	/// </summary>
	internal class CreatePicturePlaceholderActor : CreatePlaceholderActor {
		public CreatePicturePlaceholderActor() {
			this.RealActionID = 34063;
		}
	}
}	
