/*
 * Declares an updater with no members of its own, so only HslUpdater's behavior applies.
 */
using Hnc.Controls.Widgets;

namespace Hsl.Updater.Shape
{
	internal class ChangePictureDlgUpdater : HslUpdater
	{
	}
}
