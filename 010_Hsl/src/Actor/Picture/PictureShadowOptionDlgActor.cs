using System.Windows;

using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hsl.Controls;

using Hsl.Define;
using HslAppModule;
using Hsl.Actor.Shape;

namespace Hsl.Actor.Picture {
	/// <summary>
	/// 图片，“阴影”中，“阴影选项...”按钮动作，后台调用的工作空间对话框
	/// </summary>
	internal class PictureShadowOptionDlgActor : ShapeShadowOptionDlgActor {

	}
}
