/*
 * Fixes the repaint preset list at 21 items, ignoring the id argument.
 */
using Hsl.Updater;
using HslAppModule;

namespace Hsl.Updater.Background
{
	class BackgroundPictureRepaintPresetListUpdater : Hsl.Updater.Picture.PictureEffectPresetListUpdater
	{
		protected override int OnGetItemCount(string id)
		{
			return 21;
		}
	}
}
