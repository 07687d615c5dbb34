// Stand-in for the vendor framework's IEventLocker (a control whose events can be held back).
namespace Hnc.Controls
{
    public interface IEventLocker
    {
        bool IsEventLock { get; set; }
    }
}
