/*
 * Selects action 34064, which the base maps to a media placeholder.
 */
namespace Hsl.Actor.Master {
	/// <summary>
	/// 生成媒体可剪辑占位符
	/// </summary>
	internal class CreateMediaPlaceholderActor : CreatePlaceholderActor {
		public CreateMediaPlaceholderActor() {
			this.RealActionID = 34064;
		}
	}
}
