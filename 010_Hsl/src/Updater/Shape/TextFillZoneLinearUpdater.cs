/*
 * Declares an updater with no members of its own, so only HslUpdater's behavior applies here.
 */
using Hnc.Controls.Widgets;
using System.Windows;
using Hnc.Controls.Views;
using System.Windows.Controls;
using HncParameterSetModule;
using Hnc.Office.Util;



namespace Hsl.Updater.Shape
{
	internal class TextFillZoneLinearUpdater : HslUpdater
	{
	}
}
