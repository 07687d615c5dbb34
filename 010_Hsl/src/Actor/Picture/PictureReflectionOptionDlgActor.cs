using System.Windows;

using Hnc.Controls;
using Hnc.Controls.Widgets;

using Hsl.Controls;
using Hsl.Define;
using HslAppModule;
using Hsl.Actor.Shape;

namespace Hsl.Actor.Picture {
	/// <summary>
	/// 图片的“映像选项”调整后台工作空间对话框
	/// </summary>
	internal class PictureReflectionOptionDlgActor : ShapeReflectionOptionDlgActor {

	}
}
