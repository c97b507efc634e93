/*
 * Exposes the customs warehousing operations of the ICustomsWarehousingService contract as a WCF
 * service whose methods each forward the request to a matching worker. Every operation builds a
 * new worker and calls its DoWork with the incoming request. All operations except stock removal
 * creation hand the worker's response straight back. With PerCall instancing, WCF creates a fresh
 * service object for each request, and the workers are also created per call, so this class holds
 * nothing between requests. The class-level behaviour attributes and the LoggedAspect on each
 * method apply to every operation, so a new operation should carry LoggedAspect too.
 */
namespace CYRETIX.Sequoia.CustomsWarehousingService
{
    using CYRETIX.Common.ServiceStack.Logging;
    using CYRETIX.Sequoia.CustomsWarehousingService.BusinessLogic.FinaliseRemovalsAssociatedToCdsDeclaration;
    using CYRETIX.Sequoia.CustomsWarehousingService.BusinessLogic.GetAvailableStockItems;
    using CYRETIX.Sequoia.CustomsWarehousingService.BusinessLogic.GetConfiguration;
    using CYRETIX.Sequoia.CustomsWarehousingService.BusinessLogic.GetExternalRemovalData;
    using CYRETIX.Sequoia.CustomsWarehousingService.BusinessLogic.GetExternalRemovalTranslatorNames;
    using CYRETIX.Sequoia.CustomsWarehousingService.BusinessLogic.GetNextDeclarationUcrPartForNonChiefStockDeclaration;
    using CYRETIX.Sequoia.CustomsWarehousingService.BusinessLogic.GetRemovalsAssociatedToCdsDeclaration;
    using CYRETIX.Sequoia.CustomsWarehousingService.BusinessLogic.ProcessImportedRemovalRows;
    using CYRETIX.Sequoia.CustomsWarehousingService.BusinessLogic.ResendToHost;
    using CYRETIX.Sequoia.CustomsWarehousingService.BusinessLogic.ResetCdsDeclarationRemovals;
    using CYRETIX.Sequoia.CustomsWarehousingService.BusinessLogic.SaveExternalRemovalData;
    using CYRETIX.Sequoia.CustomsWarehousingService.BusinessLogic.ToggleImportedRemovalRowHoldStatus;
    using CYRETIX.Sequoia.CustomsWarehousingService.Stock.CreateStockRemovals;
    using CYRETIX.Sequoia.Service.Common;
    using CYRETIX.Sequoia.Service.Common.FaultHandling;
    using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
    using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.ServiceContracts;

    [WorkerThreadPoolBehaviorAttribute]
    [System.ServiceModel.ServiceBehavior(InstanceContextMode = System.ServiceModel.InstanceContextMode.PerCall)]
    [ServiceBoundaryErrorHandlerAttribute]
    public partial class CustomsWarehousingService : ICustomsWarehousingService
    {
        /// <summary>
        /// No method here validates the request or catches exceptions. Null or malformed input
        /// reaches the worker unchanged, and any exception leaves through the method to whatever
        /// the class attributes do at the service boundary.
        /// </summary>
        [LoggedAspect]
        public GetAvailableStockItemsResponse GetAvailableStockItems(GetAvailableStockItemsRequest request)
        {
            // A new worker is created for every request, so no worker instance is reused across
            // calls.
            return new GetAvailableStockItemsWorker().DoWork(request);
        }

        [LoggedAspect]
        public CreateStockRemovalsResponse CreateStockRemovals(CreateStockRemovalsRequest request)
        {
            // The caller does not get back any result DoWork may produce. Once DoWork finishes
            // without throwing, the caller always receives a newly constructed
            // CreateStockRemovalsResponse.
            new CreateStockRemovalsWorker().DoWork(request);
            return new CreateStockRemovalsResponse();
        }

        [LoggedAspect]
        public ProcessImportedRemovalRowsResponse ProcessImportedRemovalRows(
            ProcessImportedRemovalRowsRequest request)
        {
            return new ProcessImportedRemovalRowsWorker().DoWork(request);
        }

        [LoggedAspect]
        public ToggleImportedRemovalRowHoldStatusResponse ToggleImportedRemovalRowHoldStatus(
            ToggleImportedRemovalRowHoldStatusRequest request)
        {
            // Changing the hold status is left entirely to the worker; the service adds no checks
            // of its own before delegating.
            return new ToggleImportedRemovalRowHoldStatusWorker().DoWork(request);
        }

        [LoggedAspect]
        public DeleteExternalRemovalDataResponse DeleteExternalRemovalData(
            DeleteExternalRemovalDataRequest request)
        {
            // Delete, get and save of external removal data each use their own worker, and this
            // method only forwards the delete request.
            return new DeleteExternalRemovalDataWorker().DoWork(request);
        }

        [LoggedAspect]
        public GetExternalRemovalDataResponse GetExternalRemovalData(GetExternalRemovalDataRequest request)
        {
            return new GetExternalRemovalDataWorker().DoWork(request);
        }

        [LoggedAspect]
        public SaveExternalRemovalDataResponse SaveExternalRemovalData(SaveExternalRemovalDataRequest request)
        {
            return new SaveExternalRemovalDataWorker().DoWork(request);
        }

        [LoggedAspect]
        public GetNextDeclarationUcrPartForNonChiefStockDeclarationResponse
            GetNextDeclarationUcrPartForNonChiefStockDeclaration(
            GetNextDeclarationUcrPartForNonChiefStockDeclarationRequest request)
        {
            // The next declaration UCR part is produced entirely by the worker. This service keeps
            // no counter, so what successive calls return depends only on the worker.
            return new GetNextDeclarationUcrPartForNonChiefStockDeclarationWorker().DoWork(request);
        }

        [LoggedAspect]
        public GetWarehouseAuthorisationConfigurationResponse GetWarehouseAuthorisationConfiguration(
            GetWarehouseAuthorisationConfigurationRequest request)
        {
            return new GetWarehouseAuthorisationConfigurationWorker().DoWork(request);
        }

        [LoggedAspect]
        public FinaliseRemovalsAssociatedToCdsDeclarationResponse FinaliseRemovalsAssociatedToCdsDeclaration(
            FinaliseRemovalsAssociatedToCdsDeclarationRequest request)
        {
            // Finalise, reset and get for removals tied to a CDS declaration are independent
            // operations, and this class imposes no order between them. Any required sequence must
            // be kept by callers or by the workers.
            return new FinaliseRemovalsAssociatedToCdsDeclarationWorker().DoWork(request);
        }

        [LoggedAspect]
        public ResetCdsDeclarationRemovalsResponse ResetCdsDeclarationRemovals(
            ResetCdsDeclarationRemovalsRequest request)
        {
            return new ResetCdsDeclarationRemovalsWorker().DoWork(request);
        }

        [LoggedAspect]
        public GetRemovalsAssociatedToCdsDeclarationResponse GetRemovalsAssociatedToCdsDeclaration(
            GetRemovalsAssociatedToCdsDeclarationRequest request)
        {
            return new GetRemovalsAssociatedToCdsDeclarationWorker().DoWork(request);
        }

        [LoggedAspect]
        public GetExternalRemovalTranslatorNamesResponse GetExternalRemovalTranslatorNames(
            GetExternalRemovalTranslatorNamesRequest request)
        {
            // Returns the worker's response unchanged, as every operation here does except
            // CreateStockRemovals.
            return new GetExternalRemovalTranslatorNamesWorker().DoWork(request);
        }
    }
}
