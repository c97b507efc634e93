/*
 * Declares the WCF contract for central inventory updates and arrival notifications. Two of its
 * operations are one-way, so the caller gets no reply and no fault from processing. The third
 * operation is a synchronous request-reply form of the inventory update.
 */
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Quanebex;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Quanebex;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.ServiceContracts
{
    [ServiceContract]
    public interface IQuanebexMessageProcessingService
    {
        /// <summary>
        /// A one-way operation must return void, and a server-side failure is not reported back to
        /// the caller.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void UpdateCentralInventory(UpdateCentralInventoryRequest request);

        [OperationContract(IsOneWay = true)]
        void SendArrivalNotification(SendArrivalRequest request);

        /// <summary>
        /// Setting IsOneWay to false, which is the default, makes the caller wait for an
        /// UpdateCentralInventoryResponseSync.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        UpdateCentralInventoryResponseSync UpdateCentralInventorySync(UpdateCentralInventoryRequestSync request);
    }
}
