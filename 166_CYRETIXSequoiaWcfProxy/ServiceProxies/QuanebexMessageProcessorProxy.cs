/*
 * Forwards each Quanebex message-processing call, with its request unchanged, to a channel for the
 * same service contract, returning any result as received. A new channel is requested on every
 * call and no state is kept between calls.
 */
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Quanebex;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Quanebex;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.ServiceContracts;

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    /// <summary>
    /// PerCall gives each incoming request its own instance, which suits a class with no fields.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    public class QuanebexMessageProcessorProxy : IQuanebexMessageProcessingService
    {
        [TraceErrors(TagName = Constants.LogTags.CentralInventoryServiceProxy)]
        public void UpdateCentralInventory(UpdateCentralInventoryRequest request)
        {
            // Nothing is returned, so a failure reaches the caller only as an exception from the
            // channel call.
            ServiceChannel.Create<IQuanebexMessageProcessingService>().UpdateCentralInventory(request);
        }

        [TraceErrors(TagName = Constants.LogTags.CentralInventoryServiceProxy)]
        public void SendArrivalNotification(SendArrivalRequest request)
        {
            ServiceChannel.Create<IQuanebexMessageProcessingService>().SendArrivalNotification(request);
        }

        [TraceErrors(TagName = Constants.LogTags.CentralInventoryServiceProxy)]
        public UpdateCentralInventoryResponseSync UpdateCentralInventorySync(UpdateCentralInventoryRequestSync request)
        {
            // Unlike the two void methods, this one hands back the downstream response object
            // directly.
            return ServiceChannel.Create<IQuanebexMessageProcessingService>().UpdateCentralInventorySync(request);
        }
    }
}
