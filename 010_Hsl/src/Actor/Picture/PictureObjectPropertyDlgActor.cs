/*
 * Opens the object property workspace at tab 4, with ZoneId and DetailTabId left empty and
 * DetailTabIndex set to -1.
 */
using Hsl.Actor.Shape;

namespace Hsl.Actor.Picture {
	/// <summary>
	/// 图片的“图片”对话框
	/// </summary>
	internal class PictureObjectPropertyDlgActor : ObjectPropertyWorkspaceBaseActor {

		public PictureObjectPropertyDlgActor() {
			this.TabIndex = 4;
			this.ZoneId = "";
			this.DetailTabId = "";
			this.DetailTabIndex = -1;
		}
	}
}
