// Written for the build (no file held them): the processors the transportation proxy runs its calls through;
// each hands its request on to the transportation service.
using CYRETIX.Sequoia.WcfProxy;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.ServiceContracts;

namespace CYRETIX.Sequoia.Services.App.Transportation
{
    /// <summary>
    /// Each processor here is a class with no fields whose Execute gets an ITransportationService
    /// from ServiceChannel.Create and returns the result of one service operation. Since it holds
    /// no state, one instance can be reused or shared.
    /// </summary>
    public class GetNextAirWaybillNumberFromStockProcessor
    {
        /// <summary>
        /// The request is passed on unchanged and the response returned as is. A failure in the
        /// call propagates to the caller, as no processor here catches exceptions.
        /// </summary>
        public GetNextAirWaybillNumberFromStockResponse Execute(GetNextAirWaybillNumberFromStockRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().GetNextAirWaybillNumberFromStock(request);
        }
    }

    public class GetNumberOfAirWaybillsInStockProcessor
    {
        public GetNumberOfAirWaybillsInStockResponse Execute(GetNumberOfAirWaybillsInStockRequest request)
        {
            // The processors do not call one another. Any order between counting, allocating and
            // deallocating air waybills in stock is left to the caller.
            return ServiceChannel.Create<ITransportationService>().GetNumberOfAirWaybillsInStock(request);
        }
    }

    public class AllocateAirWaybillInStockProcessor
    {
        public AllocateAirWaybillInStockResponse Execute(AllocateAirWaybillInStockRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().AllocateAirWaybillInStock(request);
        }
    }

    public class DeallocateAirWaybillFromStockProcessor
    {
        public DeallocateAirWaybillFromStockResponse Execute(DeallocateAirWaybillFromStockRequest request)
        {
            // Deallocation is its own operation with its own request type; it does not go through
            // AllocateAirWaybillInStockProcessor.
            return ServiceChannel.Create<ITransportationService>().DeallocateAirWaybillFromStock(request);
        }
    }

    /// <summary>
    /// The list, single-text, save and delete processors for air waybill text each wrap one
    /// operation. None of them keeps text between calls.
    /// </summary>
    public class GetAirWaybillTextListProcessor
    {
        public GetAirWaybillTextListResponse Execute(GetAirWaybillTextListRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().GetAirWaybillTextList(request);
        }
    }

    public class GetAirWaybillTextProcessor
    {
        public GetAirWaybillTextResponse Execute(GetAirWaybillTextRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().GetAirWaybillText(request);
        }
    }

    public class SaveAirWaybillTextProcessor
    {
        public SaveAirWaybillTextResponse Execute(SaveAirWaybillTextRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().SaveAirWaybillText(request);
        }
    }

    public class DeleteAirWaybillTextProcessor
    {
        public DeleteAirWaybillTextResponse Execute(DeleteAirWaybillTextRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().DeleteAirWaybillText(request);
        }
    }

    public class GetCollectionDeliveryNotesProcessor
    {
        public GetCollectionDeliveryNotesResponse Execute(GetCollectionDeliveryNotesRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().GetCollectionDeliveryNotes(request);
        }
    }

    public class PrintCollectionNoteProcessor
    {
        /// <summary>
        /// Printing and generating a collection note are separate operations with their own request
        /// types; neither processor invokes the other.
        /// </summary>
        public PrintCollectionNoteResponse Execute(PrintCollectionNoteRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().PrintCollectionNote(request);
        }
    }

    public class GenerateCollectionNoteProcessor
    {
        public GenerateCollectionNoteResponse Execute(GenerateCollectionNoteRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().GenerateCollectionNote(request);
        }
    }

    public class PrintDeliveryNoteProcessor
    {
        /// <summary>
        /// Delivery notes mirror the collection-note pair: print and generate are independent
        /// calls.
        /// </summary>
        public PrintDeliveryNoteResponse Execute(PrintDeliveryNoteRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().PrintDeliveryNote(request);
        }
    }

    public class GenerateDeliveryNoteProcessor
    {
        public GenerateDeliveryNoteResponse Execute(GenerateDeliveryNoteRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().GenerateDeliveryNote(request);
        }
    }

    /// <summary>
    /// Both the plural and the singular vehicle registration reads go to the service on every
    /// Execute; nothing is cached.
    /// </summary>
    public class GetVehicleRegistrationsProcessor
    {
        public GetVehicleRegistrationsResponse Execute(GetVehicleRegistrationsRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().GetVehicleRegistrations(request);
        }
    }

    public class GetVehicleRegistrationProcessor
    {
        public GetVehicleRegistrationResponse Execute(GetVehicleRegistrationRequest request)
        {
            return ServiceChannel.Create<ITransportationService>().GetVehicleRegistration(request);
        }
    }
}
