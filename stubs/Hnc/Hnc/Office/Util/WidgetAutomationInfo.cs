// Stand-in for the vendor framework's WidgetAutomationInfo (which add-on action a widget stands for).
namespace Hnc.Office.Util
{
    public class WidgetAutomationInfo
    {
        public string Aid { get; set; }
    }
}
