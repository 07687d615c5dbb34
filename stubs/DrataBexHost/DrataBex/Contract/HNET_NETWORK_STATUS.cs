// The phone host service's WCF contract, one copy shared by the agent (008) and the framework's host service (stubs/Hnc).
namespace DrataBex.Contract
{
    /// <summary>
    /// Network status codes sent to application hosts; a host ends itself on CLOSE.
    /// </summary>
    public enum HNET_NETWORK_STATUS
    {
        HNET_NETWORK_EVENT_CLOSE = 4
    }
}
