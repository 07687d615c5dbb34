// Stand-in for the vendor framework's EventUtil (the name of the input event behind a widget event).
namespace Hnc.Controls
{
    public static class EventUtil
    {
        public static string GetEventName(System.EventArgs e)
        {
            System.Windows.RoutedEventArgs routed = e as System.Windows.RoutedEventArgs;
            return routed == null || routed.RoutedEvent == null ? string.Empty : routed.RoutedEvent.Name;
        }
    }
}
