/*
 * Opens the object property workspace on tab 1, in zone IDC_Reflection.
 */
namespace Hsl.Actor.Shape {
	/// <summary>
	/// 形状的“映像选项”工作空间对话框
	/// </summary>
	internal class ShapeReflectionOptionDlgActor : ObjectPropertyWorkspaceBaseActor {

		public ShapeReflectionOptionDlgActor() {
			this.TabIndex = 1;
			this.ZoneId = "IDC_Reflection";
		}
	}
}
