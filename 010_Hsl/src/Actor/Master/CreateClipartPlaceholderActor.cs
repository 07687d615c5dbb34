/*
 * Selects action 34065, which the base maps to a clip-art placeholder.
 */
namespace Hsl.Actor.Master {
	/// <summary>
	/// 生成剪贴画物件
	/// </summary>
	internal class CreateClipartPlaceholderActor : CreatePlaceholderActor {
		public CreateClipartPlaceholderActor() {
			this.RealActionID = 34065;
		}
	}
}
