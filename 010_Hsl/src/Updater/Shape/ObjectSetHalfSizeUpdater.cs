/*
 * Declares an updater with no members of its own, so only HslUpdater's behavior applies.
 */
using Hnc.Controls.Widgets;
using System.Windows;

namespace Hsl.Updater.Shape
{
	internal class ObjectSetHalfSizeUpdater : HslUpdater
	{
	}
}
