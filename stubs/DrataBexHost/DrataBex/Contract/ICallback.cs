// The phone host service's WCF contract, one copy shared by the agent (008) and the framework's host service (stubs/Hnc).
using System;
using System.ServiceModel;

namespace DrataBex.Contract
{
    /// <summary>
    /// Calls from an application host back to the agent over its duplex channel.
    /// </summary>
    public interface ICallback
    {
        [OperationContract(IsOneWay = true)]
        void Callback_TransmitData(String fk, String app, String s);

        [OperationContract(IsOneWay = true)]
        void Callback_RequestChannelDispose(String url);

        [OperationContract(IsOneWay = true)]
        void Callback_RequestFunctionEnable(String url, String functionKey, bool enable);

        [OperationContract(IsOneWay = true)]
        void Callback_RequestFunctionEnableState(String url, String functionKey);
    }
}
