/*
 * An empty HslUpdater subclass, so this command uses the inherited behaviour unchanged.
 */
using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;
using HslAppModule;
using Hsl.Updater;

namespace Hsl.Updater.Ink
{
	class InkObjectSetHalfSizeUpdater : HslUpdater
	{
	}
}
