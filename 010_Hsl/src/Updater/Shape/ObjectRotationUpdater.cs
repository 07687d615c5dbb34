/*
 * Adds no members, so only HslNumberEditableUpdater's behavior applies.
 */
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using HncParameterSetModule;


namespace Hsl.Updater.Shape
{
	internal class ObjectRotationUpdater : HslNumberEditableUpdater
	{
    }
}
