/*
 * Selects action 34060, which the base maps to a horizontal body placeholder.
 */
namespace Hsl.Actor.Master {
	/// <summary>
	/// 生成正文占位符
	/// </summary>
	internal class CreateBodyPlaceholderActor : CreatePlaceholderActor {
		public CreateBodyPlaceholderActor() {
			this.RealActionID = 34060;
		}
	}
}
