/*
 * Selects action 34133, which the base maps to a chart placeholder.
 */
namespace Hsl.Actor.Master {
	/// <summary>
	/// 生成图表占位符
	/// </summary>
	internal class CreateChartPlaceholderActor : CreatePlaceholderActor {
		public CreateChartPlaceholderActor() {
			this.RealActionID = 34133;
		}
	}
}
