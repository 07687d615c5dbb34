/*
 * Declares a checkable updater with no members; HslCheckableUpdater supplies all behavior.
 */
using Hsl.Updater;
using HncParameterSetModule;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using HslAppModule;

namespace Hsl.Updater.Animation
{
	class CopyAnimationUpdater : HslCheckableUpdater
    {
    }
}
