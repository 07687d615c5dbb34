/*
 * Selects action 34062, which the base maps to a table placeholder.
 */
namespace Hsl.Actor.Master {
	/// <summary>
	/// 生成表格占位符
	/// </summary>
	internal class CreateTablePlaceholderActor : CreatePlaceholderActor {
		public CreateTablePlaceholderActor() {
			this.RealActionID = 34062;
		}
	}
}
