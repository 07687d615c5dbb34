// The phone host service's WCF contract, one copy shared by the agent (008) and the framework's host service (stubs/Hnc).
using System;
using System.ServiceModel;

namespace DrataBex.Contract
{
    /// <summary>
    /// The service each application host opens at its URL; the agent binds to it as a duplex client
    /// and gets ICallback calls back.
    /// </summary>
    [ServiceContract(CallbackContract = typeof(ICallback))]
    public interface INetworkService
    {
        [OperationContract]
        void BindService();

        [OperationContract]
        void NotifyStatus(int status, String functionKey, bool data);

        [OperationContract]
        void WakeUp();

        [OperationContract]
        void TransmitData(String header, String content, String savePath);
    }
}
