/*
 * Exposes the customs warehousing service contract and hands each request to a facade that does
 * the work. Every public operation builds a new facade, passes the request through unchanged and
 * returns the facade's response as is, so the class keeps no state of its own. WCF's PerCall mode
 * also gives every call a fresh service instance. Stock record, removal, adjustment, event and
 * declaration-link work goes to StockRecordFacade, reports go to CustomsWarehousingReportFacade,
 * and product codes go to ReferenceDataFacade. The external removal import instead wires a
 * converter, a file reader, the Excel translator from the private helper and the facade into an
 * import service, then runs that service.
 */
using System.IO;
using System.ServiceModel;
using CYRETIX.Sequoia.BusinessLogic.ServiceLayer.Facades;
using CYRETIX.Sequoia.BusinessLogic.ServiceLayer.Facades.Dto;
using CYRETIX.Sequoia.BusinessLogic.ServiceLayer.ServiceAdapters;
using CYRETIX.Sequoia.BusinessLogic.ServiceLayer.ServiceAdapters.Attributes;
using CYRETIX.Sequoia.BusinessLogic.ServiceLayer.Sessions;
using CYRETIX.Sequoia.CustomsWarehousingService.Conversions;
using CYRETIX.Sequoia.ExternalRemovalData.Translators;
using CYRETIX.Sequoia.Reports.Facades.CustomsWarehousingService;
using CYRETIX.Sequoia.Service.Common.EntityFramework;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.ServiceContracts;
using FinaliseRemovalsAssociatedToDeclarationRequest = CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts.FinaliseRemovalsAssociatedToDeclarationRequest;
using LinkFsdToReportedStockRemovalsRequest = CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto.LinkFsdToReportedStockRemovalsRequest;
using LinkFsdToReportedStockRemovalsResponse = CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto.LinkFsdToReportedStockRemovalsResponse;
using ServiceBoundaryErrorHandlerAttribute = CYRETIX.Sequoia.Service.Common.FaultHandling.ServiceBoundaryErrorHandlerAttribute;

namespace CYRETIX.Sequoia.CustomsWarehousingService
{
    [ServiceBoundaryErrorHandlerAttribute]
    [WorkerThreadPoolBehavior]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    public partial class CustomsWarehousingService : ICustomsWarehousingService
    {
        /// <summary>
        /// Every operation in this class carries this same attribute pair with the Sequoia object
        /// context key, so a new operation should copy both to be declared the same way as its
        /// neighbours.
        /// </summary>
        [CallSession, EntityFrameworkAdaptor(ObjectContextIdentifier = EntityFrameworkObjectContextKeys.SequoiaObjectContext)]
        public GetStockRecordResponse GetStockRecord(GetStockRecordRequest request)
        {
            // The facade is created per call and never stored, so no facade state is shared
            // between operations or between calls.
            var facade = new StockRecordFacade();
            return facade.GetStockRecord(request);
        }

        [CallSession, EntityFrameworkAdaptor(ObjectContextIdentifier = EntityFrameworkObjectContextKeys.SequoiaObjectContext)]
        public SaveStockRecordResponse SaveStockRecord(SaveStockRecordRequest request)
        {
            // Saving goes through the same facade type as reading, so lookups and writes for stock
            // records share one code path.
            var facade = new StockRecordFacade();
            return facade.SaveStockRecord(request);
        }

        [CallSession, EntityFrameworkAdaptor(ObjectContextIdentifier = EntityFrameworkObjectContextKeys.SequoiaObjectContext)]
        public DeleteStockHeaderResponse DeleteStockHeader(DeleteStockHeaderRequest request)
        {
            // Deleting a stock header is left entirely to the facade, including whatever happens
            // to the header's dependent records.
            var facade = new StockRecordFacade();
            return facade.DeleteStockHeader(request);
        }

        [CallSession, EntityFrameworkAdaptor(ObjectContextIdentifier = EntityFrameworkObjectContextKeys.SequoiaObjectContext)]
        public CreateStockRemovalResponse CreateStockRemoval(CreateStockRemovalRequest request)
        {
            // Removals are created through the stock record facade rather than through a separate
            // removal facade.
            var facade = new StockRecordFacade();
            return facade.CreateStockRemoval(request);
        }

        [CallSession, EntityFrameworkAdaptor(ObjectContextIdentifier = EntityFrameworkObjectContextKeys.SequoiaObjectContext)]
        public GetStockItemResponse GetStockItem(GetStockItemRequest request)
        {
            var facade = new StockRecordFacade();
            return facade.GetStockItem(request);
        }

        [CallSession, EntityFrameworkAdaptor(ObjectContextIdentifier = EntityFrameworkObjectContextKeys.SequoiaObjectContext)]
        public UpdateStockRecordItemResponse UpdateStockRecordItem(UpdateStockRecordItemRequest request)
        {
            // Item updates and item reads at the next operation both go through the stock record
            // facade, so the two stay consistent.
            var facade = new StockRecordFacade();
            return facade.UpdateStockRecordItem(request);
        }

        [CallSession, EntityFrameworkAdaptor(ObjectContextIdentifier = EntityFrameworkObjectContextKeys.SequoiaObjectContext)]
        public GetStockRecordItemResponse GetStockRecordItem(GetStockRecordItemRequest request)
        {
            var facade = new StockRecordFacade();
            return facade.GetStockRecordItem(request);
        }

        [CallSession, EntityFrameworkAdaptor(ObjectContextIdentifier = EntityFrameworkObjectContextKeys.SequoiaObjectContext)]
        public CreateStockAdjustmentResponse CreateStockAdjustment(CreateStockAdjustmentRequest request)
        {
            // Adjustments are stock record changes here and use the same facade as removals.
            var facade = new StockRecordFacade();
            return facade.CreateStockAdjustment(request);
        }

        [CallSession, EntityFrameworkAdaptor(ObjectContextIdentifier = EntityFrameworkObjectContextKeys.SequoiaObjectContext)]
        public GetStockEventResponse GetStockEvent(GetStockEventRequest request)
        {
            var facade = new StockRecordFacade();
            return facade.GetStockEvent(request);
        }

        [CallSession, EntityFrameworkAdaptor(ObjectContextIdentifier = EntityFrameworkObjectContextKeys.SequoiaObjectContext)]
        public DeleteRemovalResponse DeleteRemoval(DeleteRemovalRequest request)
        {
            // Removal deletion sits beside the removal create, read and update operations and uses
            // the same facade type.
            var facade = new StockRecordFacade();
            return facade.DeleteRemoval(request);
        }

        [CallSession, EntityFrameworkAdaptor(ObjectContextIdentifier = EntityFrameworkObjectContextKeys.SequoiaObjectContext)]
        public GetStockRemovalResponse GetStockRemoval(GetStockRemovalRequest request)
        {
            var facade = new StockRecordFacade();
            return facade.GetStockRemoval(request);
        }

        [CallSession, EntityFrameworkAdaptor(ObjectContextIdentifier = EntityFrameworkObjectContextKeys.SequoiaObjectContext)]
        public UpdateStockRemovalResponse UpdateStockRemoval(UpdateStockRemovalRequest request)
        {
            var facade = new StockRecordFacade();
            return facade.UpdateStockRemoval(request);
        }

        /// <summary>
        /// This operation and the two after it work with removals linked to a declaration: one
        /// reads them, one finalises them and one unlinks them, and all three go through the stock
        /// record facade.
        /// </summary>
        [CallSession, EntityFrameworkAdaptor(ObjectContextIdentifier = EntityFrameworkObjectContextKeys.SequoiaObjectContext)]
        public GetRemovalsAssociatedToDeclarationResponse GetRemovalsAssociatedToDeclaration(
            GetRemovalsAssociatedToDeclarationRequest request)
        {
            var facade = new StockRecordFacade();
            return facade.GetRemovalsAssociatedToDeclaration(request);
        }

        /// <summary>
        /// FinaliseRemovalsAssociatedToDeclarationRequest resolves through the using alias at the
        /// top to the DataContracts namespace type, which is the type the facade receives.
        /// </summary>
        [CallSession, EntityFrameworkAdaptor(ObjectContextIdentifier = EntityFrameworkObjectContextKeys.SequoiaObjectContext)]
        public FinaliseRemovalsAssociatedToDeclarationResponse FinaliseRemovalsAssociatedToDeclaration(
            FinaliseRemovalsAssociatedToDeclarationRequest request)
        {
            var facade = new StockRecordFacade();
            return facade.FinaliseRemovalsAssociatedToDeclaration(request);
        }

        [CallSession, EntityFrameworkAdaptor(ObjectContextIdentifier = EntityFrameworkObjectContextKeys.SequoiaObjectContext)]
        public UnlinkRemovalsFromDeclarationResponse UnlinkRemovalsFromDeclaration(
            UnlinkRemovalsFromDeclarationRequest request)
        {
            var facade = new StockRecordFacade();
            return facade.UnlinkRemovalsFromDeclaration(request);
        }

        /// <summary>
        /// Report operations use CustomsWarehousingReportFacade from the Reports namespace, yet
        /// they are declared with the same Sequoia object context key as the stock operations.
        /// </summary>
        [CallSession, EntityFrameworkAdaptor(ObjectContextIdentifier = EntityFrameworkObjectContextKeys.SequoiaObjectContext)]
        public GetDutyVatLiabilityReportResponse GetDutyVatLiabilityReport(GetDutyVatLiabilityReportRequest request)
        {
            var facade = new CustomsWarehousingReportFacade();
            return facade.GetDutyVatLiabilityReport(request);
        }

        [CallSession, EntityFrameworkAdaptor(ObjectContextIdentifier = EntityFrameworkObjectContextKeys.SequoiaObjectContext)]
        public GetAuditReportResponse GetAuditReport(
            GetAuditReportRequest request)
        {
            // A fresh report facade is built here too, just as for the liability report above,
            // rather than being shared between report calls.
            var facade = new CustomsWarehousingReportFacade();
            return facade.GetAuditReport(request);
        }

        [CallSession, EntityFrameworkAdaptor(ObjectContextIdentifier = EntityFrameworkObjectContextKeys.SequoiaObjectContext)]
        public CreateDutyPaidStockRecordResponse CreateDutyPaidStockRecord(CreateDutyPaidStockRecordRequest request)
        {
            // Duty-paid stock records are created by the stock record facade, not by the report or
            // reference data facades.
            var facade = new StockRecordFacade();
            return facade.CreateDutyPaidStockRecord(request);
        }

        [CallSession, EntityFrameworkAdaptor(ObjectContextIdentifier = EntityFrameworkObjectContextKeys.SequoiaObjectContext)]
        public CreateChangeOwnerEventResponse CreateChangeOwnerEvent(CreateChangeOwnerEventRequest request)
        {
            // The explicit type and the var used elsewhere compile to the same facade type.
            StockRecordFacade facade = new StockRecordFacade();
            return facade.CreateChangeOwnerEvent(request);
        }

        /// <summary>
        /// The request and response types resolve through the using aliases at the top to the Dto
        /// namespace types.
        /// </summary>
        [CallSession, EntityFrameworkAdaptor(ObjectContextIdentifier = EntityFrameworkObjectContextKeys.SequoiaObjectContext)]
        public LinkFsdToReportedStockRemovalsResponse LinkFsdToReportedStockRemovals(LinkFsdToReportedStockRemovalsRequest request)
        {
            var stockRecordFacade = new StockRecordFacade();
            return stockRecordFacade.LinkFsdToReportedStockRemovals(request);
        }

        [CallSession, EntityFrameworkAdaptor(ObjectContextIdentifier = EntityFrameworkObjectContextKeys.SequoiaObjectContext)]
        public GetStockRemovalReportItemsResponse GetStockRemovalReportItems(GetStockRemovalReportItemsRequest request)
        {
            // Removal report items come from the report facade, not from the stock record facade
            // that handles removal writes.
            var facade = new CustomsWarehousingReportFacade();
            return facade.GetStockRemovalReportItems(request);
        }

        [CallSession, EntityFrameworkAdaptor(ObjectContextIdentifier = EntityFrameworkObjectContextKeys.SequoiaObjectContext)]
        public ImportExternalRemovalDataResponse ImportExternalRemovalData(Stream file)
        {
            // The same facade instance that the import service writes through is created first,
            // because the import service needs it as its target.
            var stockRecordFacade = new StockRecordFacade();
            var stockRecordConverter = new StockRecordConverter();
            // The reader gets the converter and a newly built Excel translator, so reading, value
            // translation and product code translation are all set up within this one call.
            var fileDataSourceReader = new FileDataSourceReader(stockRecordConverter, CreateExcelFsdTranslator());
            var importService = new DataImportService(fileDataSourceReader, stockRecordFacade);
            // The import service drives the whole read and write run, and its response is returned
            // unchanged.
            return importService.ImportDataToStockRecord();
        }

        [CallSession, EntityFrameworkAdaptor(ObjectContextIdentifier = EntityFrameworkObjectContextKeys.SequoiaObjectContext)]
        public GetCreationDateOfExternalRemovalDataResponse GetCreationDateOfExternalRemovalData(
            GetCreationDateOfExternalRemovalDataRequest request)
        {
            // The external removal data's creation date is read through the stock record facade,
            // the same facade the import writes through.
            var facade = new StockRecordFacade();
            return facade.GetCreationDateOfExternalRemovalData(request);
        }

        [CallSession, EntityFrameworkAdaptor(ObjectContextIdentifier = EntityFrameworkObjectContextKeys.SequoiaObjectContext)]
        public GetProductCodesResponse GetProductCodes(GetProductCodesRequest request)
        {
            // Product codes come from ReferenceDataFacade, the only operation in this class that
            // uses it.
            var facade = new ReferenceDataFacade();
            return facade.GetProductCodes(request);
        }

        /// <summary>
        /// Builds the translator the import reader needs. It is rebuilt on every import call
        /// instead of being held in a field, which fits the per-call service instance.
        /// </summary>
        private IExcelFsdTranslator CreateExcelFsdTranslator()
        {
            // The value translator factory and the product code translator are both given to the
            // translator's constructor.
            var valueTranslatorFactory = new ExternalRemovalValueTranslatorFactory();
            var productCodeTranslator = new ProductCodeTranslator();
            return new ExcelFsdTranslator(valueTranslatorFactory, productCodeTranslator);
        }
    }
}
