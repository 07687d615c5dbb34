/*
 * Declares updater types, nearly all empty, that take their whole behaviour from HslUpdater or
 * HslCheckableUpdater. ObjectAlignModeUpdater is the only one with overrides: it bases its enabled
 * state on the frame's pre-enabled check for its action and reports true from IsDisableUpdate.
 */
using Hsl;
using Hnc;
using Hnc.Controls.Widgets;
using HslAppModule;

namespace Hsl.Updater.Shape
{
    internal class GroupUpdater : HslUpdater
    {
    }
    internal class UngroupUpdater : HslUpdater
    {
    }
    internal class OrderFirstUpdater : HslUpdater
    {
    }
    internal class OrderFrontUpdater : HslUpdater
    {
    }
    internal class OrderLastUpdater : HslUpdater
    {
    }
    internal class OrderBackUpdater : HslUpdater
    {
    }
    internal class AlignLeftUpdater : HslUpdater
    {
    }
    internal class AlignCenterUpdater : HslUpdater
    {
    }
    internal class AlignRightUpdater : HslUpdater
    {
    }
    internal class AlignTopUpdater : HslUpdater
    {
    }
    internal class AlignMiddleUpdater : HslUpdater
    {
    }
    internal class AlignBottomUpdater : HslUpdater
    {
    }
    internal class AlignHorizSpaceEqualUpdater : HslUpdater
    {
    }
    internal class AlignVertSpaceEqualUpdater : HslUpdater
    {
    }
    internal class PageAlignModeUpdater : HslCheckableUpdater
    {
    }
    internal class ObjectAlignModeUpdater : HslCheckableUpdater
    {		
		/// <summary>
		/// Does not call the base OnIsEnabled. It returns false without a frame, and otherwise
		/// returns frame.IsPreEnabledAction for this updater's ActionId.
		/// </summary>
		protected override bool
		OnIsEnabled()
		{
			HslFrame frame = HslApp.Instance.Current as HslFrame;
            if (frame == null)
				return false;

			return frame.IsPreEnabledAction(ActionId);
		}

		/// <summary>
		/// Returns true unconditionally, whatever the selection or frame state.
		/// </summary>
		protected override bool
		IsDisableUpdate()
		{
			return true;
		}
    }
    internal class ToggleSnapBoundsUpdater : HslCheckableUpdater
    {
    }
    internal class ToggleSnapGridUpdater : HslCheckableUpdater
    {
    }
    internal class Rotate270Updater : HslUpdater
    {
    }
    internal class Rotate90Updater : HslUpdater
    {
    }
    internal class FlipYUpdater : HslUpdater
    {
    }
    internal class FlipXUpdater : HslUpdater
    {
    }

}
