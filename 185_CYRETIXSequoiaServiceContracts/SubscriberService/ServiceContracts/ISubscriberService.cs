/*
 * Declares one-way WCF operations for acknowledging receipt of an event and for logging a service
 * principal on and off.
 */
using CYRETIX.Sequoia.Service.Contracts.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.SubscriberService.DataContracts;
using System.ServiceModel;

namespace CYRETIX.Sequoia.Service.Contracts.SubscriberService.ServiceContracts
{
    [ServiceContract]
    public interface ISubscriberService
    {
        /// <summary>
        /// Because the call is one-way, the caller gets no reply and no fault, and does not wait
        /// for the service to process the message.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void AcknowledgeEventReceipt(AcknowledgeEventReceiptRequest request);
    }

    public interface ISubscriberAuthenticationService
    {
        [OperationContract(IsOneWay = true)]
        void LogOn(ServicePrincipal servicePrincipal);

        [OperationContract(IsOneWay = true)]
        void LogOff(ServicePrincipal servicePrincipal);
    }
}
