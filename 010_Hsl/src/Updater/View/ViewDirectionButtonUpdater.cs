/*
 * Enables the view direction button only when the base check passes, a current frame exists, and
 * that frame allows the ViewDirectionMode internal action. It reports "ViewDirectionButton" as its
 * DRM name.
 */
using Hnc.Controls.Widgets;

namespace Hsl.Updater.View
{
    class ViewDirectionButtonUpdater : HslUpdater
    {
		protected override bool OnIsEnabled()
		{
			if (!base.OnIsEnabled())
			{
				return false;
			}

			HslFrame currFrame = HslApp.Instance.Current;

			if (currFrame == null)
			{
				return false;
			}

			return currFrame.IsEnabledAction((int)HslMainFrame.ActionOfInternal.ViewDirectionMode, true);
		}

		protected override string GetDRMCommandName()
		{
			return "ViewDirectionButton";
		}
    }
}
