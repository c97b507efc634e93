/*
 * Keeps a stock item's TimeFinalised in step with its remaining quantity and the states of its
 * removals, and exposes service operations that each pass their input to a matching Handle method
 * and return that method's response unchanged. UpdateParentStockItem reloads the parent item,
 * decides whether TimeFinalised must be cleared or stamped, and writes the item back only when
 * that value changed. The OperationBehavior attributes set which operations run inside a
 * transaction scope.
 */
using System;
using System.Linq;
using System.Security;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.ServiceContracts;
using CYRETIX.Sequoia.DataProvider.Contracts;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;

namespace CYRETIX.Sequoia.CustomsWarehousingService
{
    public partial class CustomsWarehousingService : ICustomsWarehousingService
    {
        /// <summary>
        /// Uses the removal only for its StockItemId; the parent is reloaded so the decision rests
        /// on the stored removals and remaining quantity rather than on the caller's copy.
        /// </summary>
        private void UpdateParentStockItem(IStockRemovalData stockRemovalData)
        {
            Logger.Debug(l => l.Message(string.Format("About to invoke Data Provider to get parent stock item with ID: [{0}]", stockRemovalData.StockItemId)));
            var stockItemData = m_CustomsWarehousingDataProvider.GetStockItemById(stockRemovalData.StockItemId);

            // The branches settle after one pass. After clearing, a second call returns early
            // because TimeFinalised is null and a removal still has the compared state. After
            // stamping, a second call returns because no removal has it. Example:
            // QuantityRemaining 0, TimeFinalised null and no removal in the compared state, so the
            // item is stamped with the current time and saved.
            if (stockItemData.TimeFinalised.HasValue)
            {
                // Set back to null if any of the removals has been finalised
                if (stockItemData.StockRemovals.Any(x => x.RemovalState == new Guid("EC93BB15-BC05-4364-A42D-891C56F57CC7")))
                {
                    stockItemData.TimeFinalised = null;
                }
                else
                {
                    // Don't perform data provider call if nothing needs updating
                    return;
                }
            }
            else if (stockItemData.QuantityRemaining == 0)
            {
                // Set if empty and none of the removals have been finalised
                if (stockItemData.StockRemovals.All(x => x.RemovalState != new Guid("EC93BB15-BC05-4364-A42D-891C56F57CC7")))
                {
                    // DateTime.Now records the local clock time of the machine running the
                    // service, not UTC.
                    stockItemData.TimeFinalised = DateTime.Now;
                }
                else
                {
                    // Don't perform data provider call if nothing needs updating
                    return;
                }
            }
            else
            {
                // Don't perform data provider call if nothing needs updating
                return;
            }

            Logger.Debug(l => l.Message(string.Format("Calling dataprovider to update TimeFinalised to [{0}] for StockItemID: [{1}]", stockItemData.TimeFinalised, stockItemData.StockItemId)));
            // Reached only when TimeFinalised was cleared or newly set, so an unchanged item
            // causes no write.
            m_CustomsWarehousingDataProvider.UpdateStockRecordItem(stockItemData);
        }

        #region Implementation of ICustomsWarehousingService

        // GetRemovalsAssociatedToDeclaration: built from CustomsWarehousingService.RemovalsAndReports.cs

        // FinaliseRemovalsAssociatedToDeclaration: built from CustomsWarehousingService.RemovalsAndReports.cs

        // UnlinkRemovalsFromDeclaration: built from CustomsWarehousingService.RemovalsAndReports.cs

        // GetDutyVatLiabilityReport: built from CustomsWarehousingService.RemovalsAndReports.cs

        // GetAuditReport: built from CustomsWarehousingService.RemovalsAndReports.cs

        // CreateDutyPaidStockRecord: built from CustomsWarehousingService.RemovalsAndReports.cs

        [OperationBehavior(TransactionScopeRequired = true)]
        public CreateChangeOwnerEventResponse CreateChangeOwnerEvent(CreateChangeOwnerEventRequest request)
        {
            // Runs in a transaction scope, so the handler's writes commit or roll back together.
            return HandleCreateChangeOwnerEvent(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public LinkFsdToReportedStockRemovalsResponse LinkFsdToReportedStockRemovals(LinkFsdToReportedStockRemovalsRequest request)
        {
            return HandleLinkFsdToReportedStockRemovals(request);
        }

        /// <summary>
        /// Runs without a transaction scope, unlike the operations that create, link or import
        /// records.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetStockRemovalReportItemsResponse GetStockRemovalReportItems(GetStockRemovalReportItemsRequest request)
        {
            return HandleGetStockRemovalReportItems(request);
        }

        /// <summary>
        /// The uploaded file arrives as a raw stream rather than a request object, and the whole
        /// import runs in one transaction scope.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        public ImportExternalRemovalDataResponse ImportExternalRemovalData(System.IO.Stream fileStream)
        {
            return HandleImportExternalRemovalData(fileStream);
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetCreationDateOfExternalRemovalDataResponse GetCreationDateOfExternalRemovalData(GetCreationDateOfExternalRemovalDataRequest request)
        {
            return HandleGetCreationDateOfExternalRemovalData(request);
        }

        #endregion
    }
}
