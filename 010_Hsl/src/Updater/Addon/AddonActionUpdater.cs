using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Util;
using HncOfficeModule;

namespace Hsl.Updater.Addon
{
    /// <summary>
    /// 二次开发工具条
    /// </summary>
    class AddonActionUpdater : HslUpdater
    {
        /// <summary>
        /// Update the specified widget and flag.
        /// </summary>
        /// <param name='widget'>
        /// Widget.
        /// </param>
        /// <param name='flag'>
        /// Flag.
        /// </param>
        /// <remarks>
        /// flag:是否针对widget.CommandRef.UpdateFlag判断
        /// </remarks>
        public override void Update(Widget widget, int flag)
        {
            // Widgets for add-on commands with no resolvable action id are disabled, and
            // base.Update is skipped for them.
            if (!FrameAutomationUtil.IsUpdateWiget(widget))
            {
                return;
            }
            var widgetAutomationInfo = widget.AutomationInfo as WidgetAutomationInfo;
            if (widgetAutomationInfo == null)
            {
                return;
            }
            int actionId = AddonActionManagerProxy.GetActionId(widgetAutomationInfo.Aid);
            if (0 >= actionId)
            {
                if (widget.IsEnabled)
                {
                    widget.IsEnabled = false;
                }
                return;
            }
            if (widget != null && widget.CommandRef is HslCommand)
            {
                var command = widget.CommandRef as HslCommand;
                // The DRM check in the base updater uses the shared add-on starting id rather than
                // the widget's own resolved id.
                command.ActionId = AddonActionManagerProxy.GetAddonActionIdStart();

                // Reached only when CommandRef is a HslCommand; any other widget is left
                // untouched after the id check.
                base.Update(widget,flag);
            }            
        }
        /// <summary>
        /// Update the specified widget and flag.
        /// </summary>
        /// <param name='widget'>
        /// Widget.
        /// </param>
        /// <param name='flag'>
        /// Flag.
        /// </param>
        /// <remarks>
        /// flag:是否针对widget.CommandRef.UpdateFlag判断
        /// </remarks>
        protected override void OnUpdate(Widget widget, int flag)
        {
            if (!FrameAutomationUtil.IsUpdateWiget(widget))
            {
                return;
            }
            var widgetAutomationInfo = widget.AutomationInfo as WidgetAutomationInfo;
            if (widgetAutomationInfo == null) {
                return;
            }
            int actionId = AddonActionManagerProxy.GetActionId(widgetAutomationInfo.Aid);
            if (0 >= actionId)
            {
                if (widget.IsEnabled)
                {
                    widget.IsEnabled = false;
                }
                return;
            }
            // The image and UI are refreshed with the widget's own resolved action id.
            FrameAutomationUtil.SetImage(widget, actionId);
            FrameAutomationUtil.UpdateUI(widget, actionId);
        }    
    }
}
