/*
 * An empty HslNumberEditableUpdater subclass that relies entirely on the inherited numeric update.
 */
using System.Windows;
using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;
using Hsl.Updater;

namespace Hsl.Updater.Ink
{
	class InkShapeWidthUpdater : HslNumberEditableUpdater
	{
	}
}
