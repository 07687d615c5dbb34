using Hnc.Controls.Widgets;
using HncParameterSetModule;
using Hsl.Define;
using Hsl.Controls;
namespace Hsl.Actor.Insert {

	/// <summary>
	/// 公式编辑器对话框
	/// </summary>
    internal class EquationEditorDlgActor : HslActor {
    } 
}
