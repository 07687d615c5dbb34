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
