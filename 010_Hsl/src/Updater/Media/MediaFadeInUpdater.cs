/*
 * Drives the fade-in spin box for the selected media. After the base update, it caps the spin's
 * maximum at the total duration minus the current fade-out. It disables the control when a web
 * video is selected.
 */
using Hnc.Controls.Widgets;
using Hsl.Updater;
using HslAppModule;
using System.Collections.Generic;

namespace Hsl.Updater.Media
{
    class MediaFadeInUpdater : HslNumberEditableUpdater
    {
		protected override void OnUpdate(Widget widget, int flag)
		{
			base.OnUpdate(widget, flag);

			HslFrame frame = HslApp.Instance.Current;
			if (frame == null)
				return;

			HslUIHelper uiHelper = frame.GetUIHelper();
			if (uiHelper == null)
				return;

			Spin spin = widget as Spin;
			if (spin == null)
				return;

			float totalDuration = uiHelper.GetSelectMediaTotalDuration();
			KeyValuePair<bool, float> fadeOutValue = uiHelper.GetValue((int)HncParameterSetModule.CommandItem.MediaFadeOut);
			// For example, a total of 10 and a fade-out of 3 give a maximum of 7. If there is no
			// fade-out value, or the fade-out already reaches the total, Max stays unchanged.
			if (fadeOutValue.Key && totalDuration > fadeOutValue.Value)
				spin.Max = totalDuration - fadeOutValue.Value;
		}

		protected override bool OnIsEnabled()
		{
			if (!base.OnIsEnabled())
				return false;

			HslFrame hslFrame = HslApp.Instance.Current;
			if (hslFrame == null)
				return false;
			return !HslEnableUtilHelper.IsWebVideoSelected(hslFrame.FrameProxy);
        }
	}
}
