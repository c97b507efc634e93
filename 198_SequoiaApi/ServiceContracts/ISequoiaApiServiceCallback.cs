/*
 * Declares the WCF callback contract the service uses to push published messages to a connected
 * client.
 */
#region Using Directives

using System.ServiceModel;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.CallBacks;
using CYRETIX.Sequoia.Api.MessageLogging;

#endregion

namespace CYRETIX.Sequoia.Api.Contracts.ServiceContracts
{
    /// <summary>
    /// Calls are fire-and-forget, so the server gets no reply or fault back from the client.
    /// </summary>
    [ServiceContract]
    public interface ISequoiaApiServiceCallback
    {
        // One Way Contract
        [OperationContract(IsOneWay = true), TransactionLoggingBehavior]
        void PublishMessage(PublishedMessage message);
    }

}
