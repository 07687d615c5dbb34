/*
 * Enables a background picture effect preset button only when the base allows it, a current frame
 * exists, and its UI image manager reports a background image.
 */
using Hsl.Updater;
using HslAppModule;

namespace Hsl.Updater.Background
{
    class BackgroundPictureEffectPresetButtonUpdater : HslUpdater
    {
		protected override bool OnIsEnabled()
		{
			if (!base.OnIsEnabled())
				return false;

			HslFrame hslFrame = HslApp.Instance.Current;
			if (hslFrame == null)
				return false;

			HslUIImageManager imageManager = hslFrame.GetUIImageManager();
			if (imageManager == null)
				return false;

			return imageManager.ContainsBackgroundImage();
		}
	}
}
