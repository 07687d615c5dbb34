/*
 * Inherits MarkerFillZoneUpdater's visibility and enabled logic with no change.
 */
using Hnc.Controls.Widgets;
using System.Windows;
using Hnc.Controls.AttrType;

namespace Hsl.Updater.Shape
{
	internal class MarkerLineZoneUpdater : MarkerFillZoneUpdater
	{
        
	}
}
