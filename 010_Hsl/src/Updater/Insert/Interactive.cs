/*
 * Enables the execute button shape command when the current frame reports action 33669 enabled and
 * names it for the DRM check; the insert variant keeps the base behaviour.
 */
using Hnc.Controls;
using Hnc.Controls.Panels;
using Hnc.Controls.Widgets;

namespace Hsl.Updater.Insert
{
    class ExecuteButtonShapeButtonUpdater : HslUpdater
    {
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled())
                return false;

            var frame = Instance.Current;
            if (frame == null)
                return false;

            return frame.IsEnabledAction(33669, true);
        }

        protected override string GetDRMCommandName()
        {
            return "ExecuteButtonShapeButton";
        }
    }

    class InsertExecuteButtonShapeUpdater : HslUpdater
    {
    }
}
