using Talretec.Controls;
using Talretec.Controls.Widgets;
using Talretec.Office.Util;
using TalretecOfficeModule;

namespace Lannelia.Updater.Addon
{
    /// <summary>
    /// 二次开发工具条
    /// </summary>
    class AddonActionUpdater : LanneliaUpdater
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
            if (widget != null && widget.CommandRef is LanneliaCommand)
            {
                var command = widget.CommandRef as LanneliaCommand;
                // The DRM check in the base updater uses the shared add-on starting id rather than
                // the widget's own resolved id.
                command.ActionId = AddonActionManagerProxy.GetAddonActionIdStart();

                // Reached only when CommandRef is a LanneliaCommand; any other widget is left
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
