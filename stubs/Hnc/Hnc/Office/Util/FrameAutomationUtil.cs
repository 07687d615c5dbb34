// Stand-in for the vendor framework's FrameAutomationUtil (the widgets add-ons put into the frame; no add-on host here).
namespace Hnc.Office.Util
{
    public static class FrameAutomationUtil
    {
        public static bool IsUpdateWiget(Hnc.Controls.Widgets.Widget widget) { return widget != null && widget.AutomationInfo is WidgetAutomationInfo; }
        public static void SetImage(Hnc.Controls.Widgets.Widget widget, int actionId) { }
        public static void UpdateUI(Hnc.Controls.Widgets.Widget widget, int actionId) { }
    }
}
