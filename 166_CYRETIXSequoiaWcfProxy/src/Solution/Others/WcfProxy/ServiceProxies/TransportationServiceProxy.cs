using CYRETIX.Sequoia.Service.Contracts.TransportationService.Interfaces;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;
using CYRETIX.Sequoia.WcfProxy.Aspects;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.ServiceContracts;

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    public partial class TransportationServiceProxy : ITransportationService
    {
        [InitializeExceptionLogBefore]
        [InitializeExceptionLogAfter(typeof(TransportationService))]
        public SaveOceanDocumentResponse SaveOceanDocument(SaveOceanDocumentRequest oceanDocument)
        {
            return (SaveOceanDocumentResponse)null;
        }

        [InitializeExceptionLogBefore]
        [InitializeExceptionLogAfter(typeof(TransportationService))]
        public DeleteOceanDocumentResponse DeleteOceanDocument(DeleteOceanDocumentRequest request)
        {
            return (DeleteOceanDocumentResponse)null;
        }

        [InitializeExceptionLogBefore]
        [InitializeExceptionLogAfter(typeof(TransportationService))]
        public PrintBillOfLadingInstructionsResponse PrintBillOfLadingInstructions(PrintBillOfLadingInstructionsRequest request)
        {
            return (PrintBillOfLadingInstructionsResponse)null;
        }

        [InitializeExceptionLogBefore]
        [InitializeExceptionLogAfter(typeof(TransportationService))]
        public GenerateBillOfLadingInstructionsResponse GenerateBillOfLadingInstructions(GenerateBillOfLadingInstructionsRequest request)
        {
            return (GenerateBillOfLadingInstructionsResponse)null;
        }

        [InitializeExceptionLogBefore]
        [InitializeExceptionLogAfter(typeof(TransportationService))]
        public PrintHouseBillOfLadingResponse PrintHouseBillOfLading(PrintHouseBillOfLadingRequest request)
        {
            return (PrintHouseBillOfLadingResponse)null;
        }

        [InitializeExceptionLogBefore]
        [InitializeExceptionLogAfter(typeof(TransportationService))]
        public GenerateHouseBillOfLadingResponse GenerateHouseBillOfLading(GenerateHouseBillOfLadingRequest request)
        {
            return (GenerateHouseBillOfLadingResponse)null;
        }

        [InitializeExceptionLogBefore]
        [InitializeExceptionLogAfter(typeof(TransportationService))]
        public PrintStandardShippingNoteResponse PrintStandardShippingNote(PrintStandardShippingNoteRequest request)
        {
            return (PrintStandardShippingNoteResponse)null;
        }

        [InitializeExceptionLogBefore]
        [InitializeExceptionLogAfter(typeof(TransportationService))]
        public GenerateStandardShippingNoteResponse GenerateStandardShippingNote(GenerateStandardShippingNoteRequest request)
        {
            return (GenerateStandardShippingNoteResponse)null;
        }

        [InitializeExceptionLogBefore]
        [InitializeExceptionLogAfter(typeof(TransportationService))]
        public GetOceanDocumentationConfigurationResponse GetOceanDocumentationConfiguration(GetOceanDocumentationConfigurationRequest request)
        {
            return (GetOceanDocumentationConfigurationResponse)null;
        }

        [InitializeExceptionLogBefore]
        [InitializeExceptionLogAfter(typeof(TransportationService))]
        public GetCollectionNoteConfigurationResponse GetCollectionNoteConfiguration(GetCollectionNoteConfigurationRequest request)
        {
            return (GetCollectionNoteConfigurationResponse)null;
        }

        [InitializeExceptionLogBefore]
        [InitializeExceptionLogAfter(typeof(TransportationService))]
        public GetDeliveryNoteConfigurationResponse GetDeliveryNoteConfiguration(GetDeliveryNoteConfigurationRequest request)
        {
            return (GetDeliveryNoteConfigurationResponse)null;
        }

        [InitializeExceptionLogBefore]
        [InitializeExceptionLogAfter(typeof(TransportationService))]
        public GetConfiguredTradingConditionsResponse GetConfiguredTradingConditions(GetConfiguredTradingConditionsRequest request)
        {
            return (GetConfiguredTradingConditionsResponse)null;
        }

        [InitializeExceptionLogBefore]
        [InitializeExceptionLogAfter(typeof(TransportationService))]
        public CreateAirWaybillBatchResponse CreateAirWaybillBatch(CreateAirWaybillBatchRequest request)
        {
            return (CreateAirWaybillBatchResponse)null;
        }

        [InitializeExceptionLogBefore]
        [InitializeExceptionLogAfter(typeof(TransportationService))]
        public GetAirWaybillStockListResponse GetAirWaybillStockList(GetAirWaybillStockListRequest request)
        {
            return (GetAirWaybillStockListResponse)null;
        }

        [InitializeExceptionLogBefore]
        [InitializeExceptionLogAfter(typeof(TransportationService))]
        public DeleteAirWaybillStockResponse DeleteAirWaybillStock(DeleteAirWaybillStockRequest request)
        {
            return (DeleteAirWaybillStockResponse)null;
        }
    }
}
