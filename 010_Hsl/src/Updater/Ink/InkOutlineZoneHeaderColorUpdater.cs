using System.Windows;
using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;
using HslAppModule;
using HncParameterSetModule;
using Hsl.Updater.Shape;

namespace Hsl.Updater.Ink
{
	/// <summary>
	/// All behaviour comes from ZoneHeaderColorBaseUpdater.
	/// </summary>
	class InkOutlineZoneHeaderColorUpdater : ZoneHeaderColorBaseUpdater
	{
	}
}
