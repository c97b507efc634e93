// Written for the build (no file held it): the transportation service as the proxy library calls it; each call is handed on to the service.
using CYRETIX.Sequoia.WcfProxy;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.ServiceContracts;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService
{
    /// <summary>
    /// Static forwarders with no state. Each method gets an ITransportationService from
    /// ServiceChannel.Create at call time, passes the request through unchanged and returns the
    /// service's response as is. No channel is kept between calls, and no exception is caught here.
    /// </summary>
    public static class TransportationServiceProxyService
    {
        /// <summary>
        /// Adding, deactivating and updating a driver are three separate service operations. Each
        /// forwarder asks ServiceChannel.Create for a new service object on every call.
        /// </summary>
        public static AddDriverResponse AddDriver(AddDriverRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().AddDriver(request);
        }

        public static DeactivateDriverResponse DeactivateDriver(DeactivateDriverRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().DeactivateDriver(request);
        }

        public static UpdateDriverResponse UpdateDriver(UpdateDriverRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().UpdateDriver(request);
        }

        /// <summary>
        /// GetDriver, GetDrivers and GetDriversByName differ only in the request and response types
        /// they carry. No filtering or paging happens on this side.
        /// </summary>
        public static GetDriverResponse GetDriver(GetDriverRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().GetDriver(request);
        }

        public static GetDriversResponse GetDrivers(GetDriversRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().GetDrivers(request);
        }

        public static GetDriversByNameResponse GetDriversByName(GetDriversByNameRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().GetDriversByName(request);
        }

        /// <summary>
        /// Collection notes and delivery notes have matching create, get, update and delete
        /// forwarders. Which note is affected is set entirely by the request, since nothing is
        /// added to it here.
        /// </summary>
        public static CreateCollectionNoteResponse CreateCollectionNote(CreateCollectionNoteRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().CreateCollectionNote(request);
        }

        public static CreateDeliveryNoteResponse CreateDeliveryNote(CreateDeliveryNoteRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().CreateDeliveryNote(request);
        }

        public static GetCollectionNoteResponse GetCollectionNote(GetCollectionNoteRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().GetCollectionNote(request);
        }

        public static GetDeliveryNoteResponse GetDeliveryNote(GetDeliveryNoteRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().GetDeliveryNote(request);
        }

        /// <summary>
        /// Updates go through the same way as creates: a null or partly filled request reaches the
        /// service exactly as the caller built it.
        /// </summary>
        public static UpdateCollectionNoteResponse UpdateCollectionNote(UpdateCollectionNoteRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().UpdateCollectionNote(request);
        }

        public static UpdateDeliveryNoteResponse UpdateDeliveryNote(UpdateDeliveryNoteRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().UpdateDeliveryNote(request);
        }

        public static DeleteCollectionNoteResponse DeleteCollectionNote(DeleteCollectionNoteRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().DeleteCollectionNote(request);
        }

        public static DeleteDeliveryNoteResponse DeleteDeliveryNote(DeleteDeliveryNoteRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().DeleteDeliveryNote(request);
        }

        /// <summary>
        /// Address summaries and full addresses for collection and delivery notes are fetched by
        /// two separate operations, each with its own request type.
        /// </summary>
        public static GetCollectionDeliveryNoteAddressSummariesResponse GetCollectionDeliveryNoteAddressSummaries(GetCollectionDeliveryNoteAddressSummariesRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().GetCollectionDeliveryNoteAddressSummaries(request);
        }

        public static GetCollectionDeliveryNoteAddressesResponse GetCollectionDeliveryNoteAddresses(GetCollectionDeliveryNoteAddressesRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().GetCollectionDeliveryNoteAddresses(request);
        }
    }
}
