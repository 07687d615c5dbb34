/*
 * Runs an add-on action chosen by the clicked widget: the widget's automation Aid is mapped to an
 * action id, and the current frame executes that id.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Util;
using Hsl;
using Hsl.Actor;

namespace Hsl.Actor.Addon
{
    class AddonActionActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            Widget widget = args.Sender;
            if (widget == null)
                return false;
            WidgetAutomationInfo info = widget.AutomationInfo as WidgetAutomationInfo;
            if (info == null)
                return false;
            // A missing sender, missing automation info, a non-positive id or no current frame
            // each make the run return false.
            int actionId = HncOfficeModule.AddonActionManagerProxy.GetActionId(info.Aid);
            if (actionId <= 0)
                return false;
            var frame = HslApp.Instance.Current;
            if (frame == null)
                return false;
            return frame.ExecuteAction(actionId);
        }

        /// <summary>
        /// Always enabled, so this never consults command.IsEnabled the way the base check does.
        /// </summary>
        protected override bool OnIsEnabled(HslCommand command)
        {
            return true;
        }
    }
}
