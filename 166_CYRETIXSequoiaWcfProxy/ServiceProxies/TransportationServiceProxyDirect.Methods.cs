using CYRETIX.Sequoia.Service.Contracts.TransportationService.ServiceContracts;

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    using System.Linq;

    using CYRETIX.Sequoia.Services.App.Transportation;

    using contracts = CYRETIX.Sequoia.Service.Contracts.TransportationService;

    /// <summary>
    /// The transportation service proxy.
    /// </summary>
    public partial class TransportationServiceProxy : ITransportationService
    {
        /// <summary>
        /// Gets the next air waybill number from the stock
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// The <see cref="contracts.DataContracts.GetNextAirWaybillNumberFromStockResponse"/>.
        /// </returns>
        public contracts.DataContracts.GetNextAirWaybillNumberFromStockResponse GetNextAirWaybillNumberFromStock(contracts.DataContracts.GetNextAirWaybillNumberFromStockRequest request)
        {
            var processor = new GetNextAirWaybillNumberFromStockProcessor();
            return processor.Execute(request);
        }

        /// <summary>
        /// Gets the number of air waybills in the stock
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// The <see cref="contracts.DataContracts.GetNumberOfAirWaybillsInStockResponse"/>.
        /// </returns>
        public contracts.DataContracts.GetNumberOfAirWaybillsInStockResponse GetNumberOfAirWaybillsInStock(contracts.DataContracts.GetNumberOfAirWaybillsInStockRequest request)
        {
            var processor = new GetNumberOfAirWaybillsInStockProcessor();
            return processor.Execute(request);
        }

        /// <summary>
        /// Allocates air waybills in the stock
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// The <see cref="contracts.DataContracts.AllocateAirWaybillInStockResponse"/>.
        /// </returns>
        public contracts.DataContracts.AllocateAirWaybillInStockResponse AllocateAirWaybillInStock(contracts.DataContracts.AllocateAirWaybillInStockRequest request)
        {
            var processor = new AllocateAirWaybillInStockProcessor();
            return processor.Execute(request);
        }

        /// <summary>
        /// Deallocate air waybills in the stock
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// The <see cref="contracts.DataContracts.DeallocateAirWaybillFromStockResponse"/>.
        /// </returns>
        public contracts.DataContracts.DeallocateAirWaybillFromStockResponse DeallocateAirWaybillFromStock(contracts.DataContracts.DeallocateAirWaybillFromStockRequest request)
        {
            var processor = new DeallocateAirWaybillFromStockProcessor();
            return processor.Execute(request);
        }

        /// <summary>
	    /// Gets list of the air waybill texts.
	    /// </summary>
	    /// <param name="request">The GetAirWaybillTextList request.</param>
	    /// <returns>GetAirWaybillTextList response.</returns>
	    public contracts.DataContracts.GetAirWaybillTextListResponse GetAirWaybillTextList(contracts.DataContracts.GetAirWaybillTextListRequest request)
	    {
		    var processor = new GetAirWaybillTextListProcessor();

		    return processor.Execute(request);
	    }

	    /// <summary>
	    /// Gets an air waybill text.
	    /// </summary>
	    /// <param name="request">The GetAirWaybillText request.</param>
	    /// <returns>GetAirWaybillText response.</returns>
	    public contracts.DataContracts.GetAirWaybillTextResponse GetAirWaybillText(contracts.DataContracts.GetAirWaybillTextRequest request)
	    {
		    var processor = new GetAirWaybillTextProcessor();

		    return processor.Execute(request);
	    }

	    /// <summary>
	    /// Saves an air waybill text.
	    /// </summary>
	    /// <param name="request">The SaveAirWaybillText request.</param>
	    /// <returns>SaveAirWaybillText response.</returns>
	    public contracts.DataContracts.SaveAirWaybillTextResponse SaveAirWaybillText(contracts.DataContracts.SaveAirWaybillTextRequest request)
	    {
		    var processor = new SaveAirWaybillTextProcessor();

		    return processor.Execute(request);
	    }

	    /// <summary>
	    /// Deletes an air waybill text.
	    /// </summary>
	    /// <param name="request">The DeleteAirWaybillText request.</param>
	    /// <returns>DeleteAirWaybillText response.</returns>
	    public contracts.DataContracts.DeleteAirWaybillTextResponse DeleteAirWaybillText(contracts.DataContracts.DeleteAirWaybillTextRequest request)
	    {
		    var processor = new DeleteAirWaybillTextProcessor();

		    return processor.Execute(request);
	    }

        /// <summary>
        /// Gets the collection delivery notes.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// The <see cref="contracts.DataContracts.GetCollectionDeliveryNotesResponse"/>.
        /// </returns>
        public contracts.DataContracts.GetCollectionDeliveryNotesResponse GetCollectionDeliveryNotes(contracts.DataContracts.GetCollectionDeliveryNotesRequest request)
        {
            var processor = new GetCollectionDeliveryNotesProcessor();
            return processor.Execute(request);
        }

        /// <summary>
        /// Prints the collection note.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// The <see cref="contracts.DataContracts.PrintCollectionNoteResponse"/>.
        /// </returns>
        public contracts.DataContracts.PrintCollectionNoteResponse PrintCollectionNote(contracts.DataContracts.PrintCollectionNoteRequest request)
        {
            var processor = new PrintCollectionNoteProcessor();
            return processor.Execute(request);
        }

        /// <summary>
        /// Generates the collection note.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// The <see cref="contracts.DataContracts.GenerateCollectionNoteResponse"/>.
        /// </returns>
        public contracts.DataContracts.GenerateCollectionNoteResponse GenerateCollectionNote(contracts.DataContracts.GenerateCollectionNoteRequest request)
        {
            var processor = new GenerateCollectionNoteProcessor();
            return processor.Execute(request);
        }

        /// <summary>
        /// Prints the delivery note.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// The <see cref="contracts.DataContracts.PrintDeliveryNoteResponse"/>.
        /// </returns>
        public contracts.DataContracts.PrintDeliveryNoteResponse PrintDeliveryNote(contracts.DataContracts.PrintDeliveryNoteRequest request)
        {
            var processor = new PrintDeliveryNoteProcessor();
            return processor.Execute(request);
        }

        /// <summary>
        /// Generates the delivery note.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// The <see cref="contracts.DataContracts.GenerateDeliveryNoteResponse"/>.
        /// </returns>
        public contracts.DataContracts.GenerateDeliveryNoteResponse GenerateDeliveryNote(contracts.DataContracts.GenerateDeliveryNoteRequest request)
        {
            var processor = new GenerateDeliveryNoteProcessor();
            return processor.Execute(request);
        }

        /// <summary>
        /// Gets the vehicle registrations.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// The <see cref="contracts.DataContracts.GetVehicleRegistrationsResponse"/> response.
        /// </returns>
	    public contracts.DataContracts.GetVehicleRegistrationsResponse GetVehicleRegistrations(contracts.DataContracts.GetVehicleRegistrationsRequest request)
	    {
		    var processor = new GetVehicleRegistrationsProcessor();
		    return processor.Execute(request);
	    }

        /// <summary>
        /// The get vehicle registration.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// The <see cref="contracts.DataContracts.GetVehicleRegistrationResponse"/>.
        /// </returns>
	    public contracts.DataContracts.GetVehicleRegistrationResponse GetVehicleRegistration(contracts.DataContracts.GetVehicleRegistrationRequest request)
	    {
		    var processor = new GetVehicleRegistrationProcessor();
		    return processor.Execute(request);
	    }

    }
}
