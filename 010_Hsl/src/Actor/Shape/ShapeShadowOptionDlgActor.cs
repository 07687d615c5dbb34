/*
 * Opens the object property workspace on tab 1, in zone IDC_Shadow.
 */
namespace Hsl.Actor.Shape {
	/// <summary>
	/// 形状的“阴影选项”工作空间对话框
	/// </summary>
	internal class ShapeShadowOptionDlgActor : ObjectPropertyWorkspaceBaseActor {

		public ShapeShadowOptionDlgActor() {
			this.TabIndex = 1;
			this.ZoneId = "IDC_Shadow";
		}
	}
}
