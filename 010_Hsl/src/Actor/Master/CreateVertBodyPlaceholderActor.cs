/*
 * Selects action 34061, which the base maps to a vertical body placeholder.
 */
namespace Hsl.Actor.Master {
	/// <summary>
	/// 生成纵向正文占位符
	/// </summary>
	internal class CreateVertBodyPlaceholderActor : CreatePlaceholderActor  {

		public CreateVertBodyPlaceholderActor() {
			this.RealActionID = 34061;
		}
	}
}
