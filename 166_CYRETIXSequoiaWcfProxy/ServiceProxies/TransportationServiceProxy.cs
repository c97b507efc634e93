/*
 * Exposes the transportation operations (drivers, collection and delivery notes, and their address
 * lookups) as a WCF service by implementing ITransportationService. Each method passes its request
 * object to the static method of the same name on TransportationServiceProxyService in the
 * contracts namespace and returns that method's response unchanged. The class holds no fields, so
 * no state is shared between calls. Because the service behaviour is PerCall, WCF creates a new
 * instance for every incoming message, and no order of calls is required.
 */
namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    using CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.TransportationService.ServiceContracts;
    using TransportationServiceContracts = CYRETIX.Sequoia.Service.Contracts.TransportationService;
    using System.ServiceModel;


    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]


    public partial class TransportationServiceProxy : ITransportationService
    {
        /// <summary>
        /// Adds no validation or exception handling of its own, so a null request or any exception
        /// thrown by the static service method reaches the caller as it is; the other methods here
        /// behave the same way.
        /// </summary>
        public AddDriverResponse AddDriver(AddDriverRequest request)
        {
            return TransportationServiceContracts.TransportationServiceProxyService.AddDriver(request);
        }

        /// <summary>
        /// Deactivation is its own contract operation, separate from DeleteCollectionNote and
        /// DeleteDeliveryNote, so what happens to the driver's record is decided entirely by the
        /// static service method.
        /// </summary>
        public DeactivateDriverResponse DeactivateDriver(DeactivateDriverRequest request)
        {
            return TransportationServiceContracts.TransportationServiceProxyService.DeactivateDriver(request);
        }

        public UpdateDriverResponse UpdateDriver(UpdateDriverRequest request)
        {
            return TransportationServiceContracts.TransportationServiceProxyService.UpdateDriver(request);
        }

        /// <summary>
        /// The single-driver read; GetDrivers and GetDriversByName below forward their own request
        /// types to separate static methods rather than sharing this one.
        /// </summary>
        public GetDriverResponse GetDriver(GetDriverRequest request)
        {
            return TransportationServiceContracts.TransportationServiceProxyService.GetDriver(request); ;
        }

        public GetDriversResponse GetDrivers(GetDriversRequest request)
        {
            return TransportationServiceContracts.TransportationServiceProxyService.GetDrivers(request);
        }

        public GetDriversByNameResponse GetDriversByName(GetDriversByNameRequest request)
        {
            return TransportationServiceContracts.TransportationServiceProxyService.GetDriversByName(request);
        }


        /// <summary>
        /// Collection notes and delivery notes each have their own request and response types and
        /// their own forwarding method for create, get, update and delete, and the pairs are never
        /// mixed.
        /// </summary>
        public CreateCollectionNoteResponse CreateCollectionNote(CreateCollectionNoteRequest request)
        {
            return TransportationServiceContracts.TransportationServiceProxyService.CreateCollectionNote(request);
        }

        public CreateDeliveryNoteResponse CreateDeliveryNote(CreateDeliveryNoteRequest request)
        {
            return TransportationServiceContracts.TransportationServiceProxyService.CreateDeliveryNote(request);
        }

        public GetCollectionNoteResponse GetCollectionNote(GetCollectionNoteRequest request)
        {
            return TransportationServiceContracts.TransportationServiceProxyService.GetCollectionNote(request);
        }

        public GetDeliveryNoteResponse GetDeliveryNote(GetDeliveryNoteRequest request)
        {
            return TransportationServiceContracts.TransportationServiceProxyService.GetDeliveryNote(request);
        }

        public UpdateCollectionNoteResponse UpdateCollectionNote(UpdateCollectionNoteRequest request)
        {
            return TransportationServiceContracts.TransportationServiceProxyService.UpdateCollectionNote(request);
        }

        public UpdateDeliveryNoteResponse UpdateDeliveryNote(UpdateDeliveryNoteRequest request)
        {
            return TransportationServiceContracts.TransportationServiceProxyService.UpdateDeliveryNote(request);
        }

        public DeleteCollectionNoteResponse DeleteCollectionNote(DeleteCollectionNoteRequest request)
        {
            return TransportationServiceContracts.TransportationServiceProxyService.DeleteCollectionNote(request);

        }

        public DeleteDeliveryNoteResponse DeleteDeliveryNote(DeleteDeliveryNoteRequest request)
        {
            return TransportationServiceContracts.TransportationServiceProxyService.DeleteDeliveryNote(request);
        }


        /// <summary>
        /// Returns whatever summaries the static service produces for the request, with no
        /// filtering or paging applied in this class.
        /// </summary>
        public GetCollectionDeliveryNoteAddressSummariesResponse GetCollectionDeliveryNoteAddressSummaries(GetCollectionDeliveryNoteAddressSummariesRequest request)
        {
            return TransportationServiceContracts.TransportationServiceProxyService.GetCollectionDeliveryNoteAddressSummaries(request);
        }

        /// <summary>
        /// The address lookup beside the summaries call above; each forwards its own request type
        /// to its own static method.
        /// </summary>
        public GetCollectionDeliveryNoteAddressesResponse GetCollectionDeliveryNoteAddresses(GetCollectionDeliveryNoteAddressesRequest request)
        {
            return TransportationServiceContracts.TransportationServiceProxyService.GetCollectionDeliveryNoteAddresses(request);
        }
    }
}
