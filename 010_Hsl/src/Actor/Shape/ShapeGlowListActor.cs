/*
 * A list actor whose parameters come from the Glow parameter type.
 */
namespace Hsl.Actor.Shape {
	/// <summary>
	/// 形状的“发光”列表框
	/// </summary>
	internal class ShapeGlowListActor : HslSelectEditableActor {

		public ShapeGlowListActor() {
			this.ParameterType = HslAppModule.ParameterType.Glow;
		}
	}
}
