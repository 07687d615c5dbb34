using Hsl.Actor.Insert;
namespace Hsl.Actor.Master {
	/// <summary>
	/// 编辑状态的插入剪贴画对话框按钮
	/// </summary>
	internal class InsertClipartPlaceholderActor : InsertClipartDlgActor {
	}
}	
