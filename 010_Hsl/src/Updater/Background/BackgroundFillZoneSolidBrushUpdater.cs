/*
 * Sets up the inherited fill-zone color button updater for the solid-brush parameter type.
 */
using Hsl.Updater;
using HslAppModule;

namespace Hsl.Updater.Background
{
	class BackgroundFillZoneSolidBrushUpdater : HslFillZoneColorButtonUpdater
	{
		public BackgroundFillZoneSolidBrushUpdater()
			: base(ParameterType.ParameterType_SolidBrush)
		{
		}
	}
}
