/*
 * Declares fifteen ITransportationService operations on the TransportationServiceProxy partial
 * class. By their names they cover ocean document save and delete, printing and generating bills
 * of lading and shipping notes, document configuration lookups, trading conditions and air waybill
 * stock. Each method carries the same pair of attributes: InitializeExceptionLogBefore, and
 * InitializeExceptionLogAfter given the ITransportationService type. Each body returns a null
 * reference of its response type without reading its argument.
 */
using CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.ServiceContracts;

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    public partial class TransportationServiceProxy : ITransportationService
    {
        /// <summary>
        /// The Before attribute takes no arguments and the After attribute is given the contract
        /// type; every method in this file repeats the pair in that order.
        /// </summary>
        [InitializeExceptionLogBefore]
        [InitializeExceptionLogAfter(typeof(ITransportationService))]
        public SaveOceanDocumentResponse SaveOceanDocument(SaveOceanDocumentRequest oceanDocument)
        {
            // A populated or a null oceanDocument gives the same outcome, a cast null. Unlike the
            // other methods here, the parameter is named oceanDocument rather than request.
            return (SaveOceanDocumentResponse)null;
        }

        [InitializeExceptionLogBefore]
        [InitializeExceptionLogAfter(typeof(ITransportationService))]
        public DeleteOceanDocumentResponse DeleteOceanDocument(DeleteOceanDocumentRequest request)
        {
            return (DeleteOceanDocumentResponse)null;
        }

        /// <summary>
        /// Print and Generate operations come in pairs for three document kinds from here down, and
        /// both members of each pair have the same shape and return null.
        /// </summary>
        [InitializeExceptionLogBefore]
        [InitializeExceptionLogAfter(typeof(ITransportationService))]
        public PrintBillOfLadingInstructionsResponse PrintBillOfLadingInstructions(PrintBillOfLadingInstructionsRequest request)
        {
            return (PrintBillOfLadingInstructionsResponse)null;
        }

        [InitializeExceptionLogBefore]
        [InitializeExceptionLogAfter(typeof(ITransportationService))]
        public GenerateBillOfLadingInstructionsResponse GenerateBillOfLadingInstructions(GenerateBillOfLadingInstructionsRequest request)
        {
            return (GenerateBillOfLadingInstructionsResponse)null;
        }

        [InitializeExceptionLogBefore]
        [InitializeExceptionLogAfter(typeof(ITransportationService))]
        public PrintHouseBillOfLadingResponse PrintHouseBillOfLading(PrintHouseBillOfLadingRequest request)
        {
            return (PrintHouseBillOfLadingResponse)null;
        }

        [InitializeExceptionLogBefore]
        [InitializeExceptionLogAfter(typeof(ITransportationService))]
        public GenerateHouseBillOfLadingResponse GenerateHouseBillOfLading(GenerateHouseBillOfLadingRequest request)
        {
            return (GenerateHouseBillOfLadingResponse)null;
        }

        [InitializeExceptionLogBefore]
        [InitializeExceptionLogAfter(typeof(ITransportationService))]
        public PrintStandardShippingNoteResponse PrintStandardShippingNote(PrintStandardShippingNoteRequest request)
        {
            return (PrintStandardShippingNoteResponse)null;
        }

        [InitializeExceptionLogBefore]
        [InitializeExceptionLogAfter(typeof(ITransportationService))]
        public GenerateStandardShippingNoteResponse GenerateStandardShippingNote(GenerateStandardShippingNoteRequest request)
        {
            return (GenerateStandardShippingNoteResponse)null;
        }

        /// <summary>
        /// The three configuration getters and the trading conditions getter follow the same
        /// pattern: the request is never read and the response is null.
        /// </summary>
        [InitializeExceptionLogBefore]
        [InitializeExceptionLogAfter(typeof(ITransportationService))]
        public GetOceanDocumentationConfigurationResponse GetOceanDocumentationConfiguration(GetOceanDocumentationConfigurationRequest request)
        {
            return (GetOceanDocumentationConfigurationResponse)null;
        }

        [InitializeExceptionLogBefore]
        [InitializeExceptionLogAfter(typeof(ITransportationService))]
        public GetCollectionNoteConfigurationResponse GetCollectionNoteConfiguration(GetCollectionNoteConfigurationRequest request)
        {
            return (GetCollectionNoteConfigurationResponse)null;
        }

        [InitializeExceptionLogBefore]
        [InitializeExceptionLogAfter(typeof(ITransportationService))]
        public GetDeliveryNoteConfigurationResponse GetDeliveryNoteConfiguration(GetDeliveryNoteConfigurationRequest request)
        {
            return (GetDeliveryNoteConfigurationResponse)null;
        }

        [InitializeExceptionLogBefore]
        [InitializeExceptionLogAfter(typeof(ITransportationService))]
        public GetConfiguredTradingConditionsResponse GetConfiguredTradingConditions(GetConfiguredTradingConditionsRequest request)
        {
            return (GetConfiguredTradingConditionsResponse)null;
        }

        /// <summary>
        /// The air waybill operations are declared in this partial as well, with the same attribute
        /// pair as the ocean document ones.
        /// </summary>
        [InitializeExceptionLogBefore]
        [InitializeExceptionLogAfter(typeof(ITransportationService))]
        public CreateAirWaybillBatchResponse CreateAirWaybillBatch(CreateAirWaybillBatchRequest request)
        {
            return (CreateAirWaybillBatchResponse)null;
        }

        [InitializeExceptionLogBefore]
        [InitializeExceptionLogAfter(typeof(ITransportationService))]
        public GetAirWaybillStockListResponse GetAirWaybillStockList(GetAirWaybillStockListRequest request)
        {
            return (GetAirWaybillStockListResponse)null;
        }

        [InitializeExceptionLogBefore]
        [InitializeExceptionLogAfter(typeof(ITransportationService))]
        public DeleteAirWaybillStockResponse DeleteAirWaybillStock(DeleteAirWaybillStockRequest request)
        {
            // As with every method in this file, the caller gets null back, so reading any member
            // of the result throws NullReferenceException.
            return (DeleteAirWaybillStockResponse)null;
        }
    }
}
