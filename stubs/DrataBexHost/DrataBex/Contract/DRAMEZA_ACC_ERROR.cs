// The phone host service's WCF contract, one copy shared by the agent (008) and the framework's host service (stubs/Hnc).
namespace DrataBex.Contract
{
    /// <summary>
    /// Error codes the agent replies with to the phone.
    /// </summary>
    public enum DRAMEZA_ACC_ERROR
    {
        HNET_ACC_ERROR_VC_NOT_READY = 1
    }
}
