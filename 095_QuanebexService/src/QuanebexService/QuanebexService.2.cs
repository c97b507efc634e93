using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex.QuanebexBase;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.QuanebexService.Proxies;
using CYRETIX.Sequoia.ReportType.Contracts;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.Dto;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.ReportService.Dto;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.PerformanceCounters;
using CYRETIX.Common;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Common.ExtensionMethods;

namespace CYRETIX.Sequoia.QuanebexService
{
    using CYRETIX.Sequoia.Common.Domain.Validation;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Service.Contracts.QuanebexService.Enums;
    using CYRETIX.Sequoia.Service.Contracts.NoteMap.ServiceContracts;
    using CYRETIX.Sequoia.Service.Contracts.NoteMap.Dto;

    /// <summary>
    /// WCF service for all operations on QuanebexInventory
    /// </summary>
    public partial class QuanebexService
        : Service.Contracts.QuanebexService.ServiceContracts.IQuanebexService
    {
        /// <summary>
        /// Updates the InventoryReleaseNote as being printed
        /// </summary>
        /// <param name="request">The request with the QUANEBEX inventory and release note identifiers</param>
        [OperationBehavior(TransactionScopeRequired = true)]
        public void UpdateReleaseNotePrinted(UpdateReleaseNoteRequest request)
        {
            IQuanebexReleaseNote releaseNote;
            // create a transaction and commit at the end, this is to ensure that
            // all things are OK before committing changes
            using (var scope = TransactionHelper.CreateTransactionScope())
            {
                releaseNote = this.DataProvider.GetQuanebexReleaseNote(request.QuanebexReleaseNoteId);
                releaseNote.PrintedDate = request.Printed;
                var quanebexInventory = this.DataProvider.GetQuanebexInventory(request.QuanebexInventoryId);
                quanebexInventory.ToDomain().CheckConcurrency(quanebexInventory.RowVersion, "QuanebexInventory");

                Logger.Debug(x => x.Message("Updated printed date for release note with ID '{0}' with date [{1}].", request.QuanebexInventoryId, request.Printed));
                scope.Complete();
            }
        }

        /// <summary>
        /// Sets the warehouse location details.
        /// </summary>
        /// <param name="reportData">The report data.</param>
        /// <param name="releaseNote">The release note.</param>
        private void SetWarehouseLocationDetails(QuanebexReleaseNoteReportDataDto reportData, IQuanebexReleaseNote releaseNote)
        {
            var warehouseLocationCollection = GetAllWarehouseLocationData(reportData, releaseNote);
            var cleanedUp = new List<WarehouseLocationDetailDto>();
            // This grouping ensures a warehouse location is only listed once, even if it is shared between multiple inventory receipts
            foreach(var item in warehouseLocationCollection.GroupBy(x => x.Location).OrderBy(x => x.Key))
            {
                if (item.Select(x => x.WarehouseLocationReference).Distinct().Count() > 1)
                {
                    cleanedUp.AddRange(item);
                    continue;
                }

                var m = new WarehouseLocationDetailDto
                            {
                                Location = item.Key,
                                WarehouseLocationReference = item.First().WarehouseLocationReference,
                                Pieces = item.Sum(x => x.Pieces)
                            };

                cleanedUp.Add(m);
                
            }

            reportData.WarehouseLocations.AddRange(cleanedUp);
        }

        /// <summary>
        /// Gets all warehouse location data.
        /// </summary>
        /// <param name="reportData">The report data.</param>
        /// <param name="releaseNote">The release note.</param>
        /// <returns>The warehouse location collection</returns>
        private IEnumerable<WarehouseLocationDetailDto> GetAllWarehouseLocationData(QuanebexReleaseNoteReportDataDto reportData, IQuanebexReleaseNote releaseNote)
        {
            IList<WarehouseLocationDetailDto> warehouseLocationCollection = new List<WarehouseLocationDetailDto>();
            foreach(var inventoryRelease in releaseNote.QuanebexInventoryReleases)
            {
                WarehouseLocationDetailDto detail = new WarehouseLocationDetailDto { Pieces = inventoryRelease.PiecesDelivered };
                var inventoryReceiptId = inventoryRelease.QuanebexInventoryReceiptId;
                Logger.Debug(x => x.Message("Invoking data provider to get QuanebexInventoryReceipt with ID [{0}]", inventoryReceiptId));
                var inventoryReceipt = DataProvider.GetInventoryReceipt(inventoryReceiptId);
                detail.WarehouseLocationReference = inventoryReceipt.WarehouseLocationReference;
                Logger.Debug(x => x.Message("Invoking data provider to get QuanebexWarehouseLocation with ID [{0}]", inventoryReceipt.QuanebexWarehouseLocationId));
                var warehouseLocation = DataProvider.GetWarehouseLocation(inventoryReceipt.QuanebexWarehouseLocationId);
                detail.Location = warehouseLocation.Location;
                warehouseLocationCollection.Add(detail);
                reportData.InventoryReleases.Add(inventoryRelease.PiecesDelivered);
            }

            return warehouseLocationCollection;
        }

        /// <summary>
        /// Sets the intershed removal details.
        /// </summary>
        /// <param name="reportData">The report data.</param>
        /// <param name="quanebexInventory">The quanebex inventory.</param>
        /// <param name="lookupService">The lookup service.</param>
        private void SetInterShedRemovalDetails(QuanebexReleaseNoteReportDataDto reportData, IQuanebexInventory quanebexInventory, ISequoiaEntityLookupServerService lookupService)
        {
            if (!quanebexInventory.InterShedRemovalId.HasValue || quanebexInventory.InterShedRemovalId.Value == Guid.Empty)
            {
                return;
            }

            var interShedRemoval = DataProvider.GetInterShedRemoval(quanebexInventory.InterShedRemovalId.Value);

            if (interShedRemoval == null)
            {
                return;
            }

            var shedLookup = lookupService.GetShedLookupById(interShedRemoval.ShedId);

            if (shedLookup == null)
            {
                return;
            }

            var unLocator = lookupService.GetUnLocationById(shedLookup.UnLocationId);

            if (unLocator == null)
            {
                return;
            }

            reportData.IntershedRemovalShedCode = shedLookup.Code;
            reportData.IntershedRemovalShedLocation = unLocator.IataPortCode;
        }

        /// <summary>
        /// Sets the customs status code.
        /// </summary>
        /// <param name="reportData">The report data.</param>
        /// <param name="quanebexInventory">The quanebex inventory.</param>
        /// <param name="lookupService">The lookup service.</param>
        private void SetCustomsStatusCode(QuanebexReleaseNoteReportDataDto reportData, IQuanebexInventory quanebexInventory, ISequoiaEntityLookupServerService lookupService)
        {
            if (quanebexInventory.CustomsStatusId.HasValue)
            {
                if (quanebexInventory.CustomsStatusId.Value != Guid.Empty)
                {
                    var customsStatusLookup = lookupService.GetCustomsStatusLookupById(quanebexInventory.CustomsStatusId.Value);

                    if (customsStatusLookup != null)
                    {
                        reportData.InventoryStatusCode = customsStatusLookup.Code;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the import reference from the related declaration.
        /// </summary>
        /// <param name="quanebexInventory">The quanebex inventory.</param>
        /// <returns>The trader reference</returns>
        private string GetImportReferenceFromRelatedDeclaration(IQuanebexInventory quanebexInventory)
        {
            Logger.Debug(x => x.Message("Attempting to get import reference from a related declaration"));
            var proxy = m_UnityContainer.Resolve<IDeclarationServiceProxy>();
            var relatedDeclaration = proxy.GetQuanebexRelatedDeclaration(quanebexInventory);
            if (relatedDeclaration == null)
            {
                return string.Empty;
            }

            return relatedDeclaration.TraderReference;
        }

        /// <summary>
        /// Populates the release note report data from quanebex inventory.
        /// </summary>
        /// <param name="quanebexInventory">The quanebex inventory.</param>
        /// <param name="reportData">The report data.</param>
        /// <param name="lookupService">The lookup service.</param>
        private void PopulateReleaseNoteReportDataFromQuanebexInventory(IQuanebexInventory quanebexInventory, QuanebexReleaseNoteReportDataDto reportData, ISequoiaEntityLookupServerService lookupService)
        {
            Logger.Debug(x => x.Message("Populating release note data from an QUANEBEX inventory"));
            reportData.Prefix = quanebexInventory.AirWaybillPrefix;
            reportData.Master = quanebexInventory.AirWaybillMaster;
            reportData.House = quanebexInventory.AirWaybillHouse;
            reportData.Split = quanebexInventory.AirWaybillSplitReference;
            // If it is a split then we need to get the goods description for the actual inventory
            if (string.IsNullOrEmpty(quanebexInventory.AirWaybillSplitReference))
            {
                reportData.GoodsDescription = quanebexInventory.GoodsDescription;
            }
            else
            {
                if (quanebexInventory.ParentQuanebexInventoryId.HasValue)
                {
                    var parentQuanebexInventory = DataProvider.GetQuanebexInventory(quanebexInventory.ParentQuanebexInventoryId.Value);
                    reportData.GoodsDescription = parentQuanebexInventory.GoodsDescription;
                }
            }

            if (quanebexInventory.PiecesExpected.HasValue)
            {
                reportData.PiecesExpected = quanebexInventory.PiecesExpected.Value;
            }

            reportData.PiecesReceived = quanebexInventory.PiecesReceived;
            reportData.GrossWeight = quanebexInventory.GrossWeight;
            reportData.CustomsAction = quanebexInventory.CustomsSummaryText;
            reportData.StatusDateTime = quanebexInventory.CustomsSummaryTime;
            reportData.ErtsInventoryId = quanebexInventory.Id.ToString();

            if (quanebexInventory.NominatedAgentId.HasValue)
            {
                var agentLookup = lookupService.GetAgentLookupById(quanebexInventory.NominatedAgentId.Value);
                reportData.AgentCode = agentLookup.Code;
                reportData.AgentName = agentLookup.AgentName;
            }

            IUnLocationLookup unlocator = null;
            if (quanebexInventory.DestinationLocationId.HasValue)
            {
                unlocator = lookupService.GetUnLocationById(quanebexInventory.DestinationLocationId.Value);
                reportData.Destination = unlocator.IataPortCode;
            }

            if (quanebexInventory.BadgeId.HasValue && unlocator != null)
            {
                var badgeLookup = lookupService.GetBadgeById(quanebexInventory.BadgeId.Value);
                reportData.ShedId = badgeLookup.Role;
                reportData.ShedLocation = unlocator.IataPortCode;
            }

            if (quanebexInventory.OriginLocationId.HasValue)
            {
                var originLocationLookup = lookupService.GetUnLocationById(quanebexInventory.OriginLocationId.Value);
                reportData.Origin = originLocationLookup.IataPortCode;
            }

            reportData.PackageAndMarks = quanebexInventory.PackagesAndMarks;
            reportData.Status1DateTime = quanebexInventory.Status1Set;
        }

        /// <summary>
        /// Determines whether this instance can create release note.
        /// </summary>
        /// <param name="quanebexInventory">The quanebex inventory.</param>
        private void CanCreateReleaseNote(IQuanebexInventory quanebexInventory)
        { 
            IValidationError[] validationErrors = quanebexInventory.CanReleaseGoods().ToArray();

            if (!validationErrors.Any())
            {
                return;
            }

            var errors = new List<string>();
            errors.AddRange(validationErrors.Select(validationError => validationError.ErrorMessage));
            Logger.Debug(x => x.Message("Error while creating release note {0}", string.Join("; ", errors)));
            throw new InvalidOperationException(string.Format("Error while creating release note {0}", string.Join("; ", errors)));
        }

        /// <summary>
        /// Creates the QUANEBEX inventory consignment.
        /// </summary>
        /// <param name="request">The request with the inventory.</param>
        /// <returns>The QUANEBEX inventory to create and the next request number</returns>
        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public CreateQuanebexInventoryConsignmentResponse CreateQuanebexInventoryConsignment(
            CreateQuanebexInventoryConsignmentRequest request)
        {
            return request.QuanebexInventory.CreateQuanebexInventoryConsignment(
                DataProvider.CreateQuanebexReleaseNote,
                DataProvider.CreateQuanebexInventoryRelease,
                DataProvider.GetInventoryReceipt,
                DataProvider.UpdateQuanebexInventory,
                DataProvider.UnlockInventoryReceipts,
                Logger);
        }

        /// <summary>
        /// Gets the QUANEBEX inventory by natural key.
        /// </summary>
        /// <param name="request">The request with the inventory prefix master and house.</param>
        /// <returns>The QUANEBEX inventory</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetInventoryByNaturalKeyResponse GetQuanebexInventoryByNaturalKey(
            GetInventoryByNaturalKeyRequest request)
        {
            Logger.Debug(x => x.Message("Invoking data provider to get inventory by natural key from request {0} and document type {1}", request.QuanebexInventory, (int)request.DocumentType));
            // get connected inventory receipts to see if there is a locking constraint
            var inventory = DataProvider.GetQuanebexInventoryByNaturalKey(
                request.QuanebexInventory.AirWaybillPrefix,
                request.QuanebexInventory.AirWaybillMaster,
                request.QuanebexInventory.AirWaybillHouse);

            if (inventory == null)
            {
                var entityPrefix = request.DocumentType == ReferenceType.AirEntryView
                                       ? ReferenceType.AirEntryView.ToPrefix()
                                       : ReferenceType.ConsignmentMap.ToPrefix();
                var consignmentAirWaybillReference = string.Concat(entityPrefix, " ", request.QuanebexInventory.AirWaybillReference);
                // Now try the consignment air waybill. If there is a consignment, then it is an inventory without goods yet - may need a cleverer way of finding this inventory if found more than once
                Logger.Debug(x => x.Message("Invoking data provider to get inventory by consignment air waybill reference '{0}'", consignmentAirWaybillReference)); 
                inventory = DataProvider.GetQuanebexInventoryByConsignmentReferences(consignmentAirWaybillReference, null, null);
            }

            if (inventory == null)
            {
                var entityPrefix = request.DocumentType == ReferenceType.AirEntryView
                                       ? ReferenceType.AirEntryView.ToPrefix()
                                       : ReferenceType.ConsignmentMap.ToPrefix();
                var consignmentAirWaybillReference = string.Concat(entityPrefix, " ", request.QuanebexInventory.AirWaybillPrefix, "-", request.QuanebexInventory.AirWaybillMaster);
                // Now try the consignment air waybill. If there is a consignment, then it is an inventory without goods yet - may need a cleverer way of finding this inventory if found more than once
                Logger.Debug(x => x.Message("Invoking data provider to get inventory by consignment air waybill reference {0}", consignmentAirWaybillReference));
                inventory = DataProvider.GetQuanebexInventoryByConsignmentReferences(consignmentAirWaybillReference, null, null);
            }


            if (inventory == null)
            {
                return new GetInventoryByNaturalKeyResponse();
            }

            if (inventory.ImportRequestReceived)
            {
                Logger.Debug(x => x.Message("Attempt to retrieve this Quanebex inventory when Import Request is being processed. Raising CouldNotLockInventoryReceiptFaultException."));
                throw new CouldNotLockInventoryReceiptFaultException(string.Format("Attempt to retrieve this Quanebex inventory when Import Request is being processed. Raising CouldNotLockInventoryReceiptFaultException"));
            }

            var inventoryReceiptIds = inventory.QuanebexInventoryReceipts.Select(x => x.QuanebexInventoryReceiptId).ToArray();

            if (!DataProvider.LockInventoryReceipts(inventoryReceiptIds))
            {
                Logger.Debug(x => x.Message("Attempt to lock inventory receipts returned false. Raising CouldNotLockInventoryReceiptFaultException."));
                throw new CouldNotLockInventoryReceiptFaultException(string.Format("Could not locks inventory receipts for inventory with Id: {0}", inventory.Id));
            }

            

            return new GetInventoryByNaturalKeyResponse { QuanebexInventory = inventory };
        }

        /// <summary>
        /// Maintains inventory splits
        /// </summary>
        /// <param name="request">Split maintenance request to execute</param>
        /// <returns>The inventory splits maintenance response</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public MaintainSplitsResponse MaintainSplits(
            MaintainSplitsRequest request)
        {
            Logger.Debug(x => x.Message("Beginnig split maintenance operation. Airwaybill Reference '{0}', action: '{1}'", request.AwbReference, request.SplitMaintenanceAction));

            MaintainSplitsResponse maintainSplitsResponse = null;

            try
            {
                switch (request.SplitMaintenanceAction)
                {
                    case SplitMaintenanceAction.ApplySplit:
                        maintainSplitsResponse = ApplyNewSplits(request);
                        break;

                    case SplitMaintenanceAction.RemoveSplits:
                        maintainSplitsResponse = RemoveExistingSplits(request);
                        break;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(message => message.Message("Error while executing operation {0} for Airwaybill Reference '{1}'", request.SplitMaintenanceAction, request.AwbReference));
                Logger.Error(message => message.Message("Exception details: {0}", ex));
            }

            Logger.Debug(message => message.Message("Ending split maintenance operation. Airwaybill Reference '{0}', Result: 'success'", request.AwbReference));
            return maintainSplitsResponse;
        }

        /// <summary>
        /// Converts an existing quanebexInventory to a consolidation
        /// </summary>
        /// <param name="request">The request contains the required ids.</param>
        /// <returns>whether or not it was converted.</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public ConvertToConsolidationResponse ConvertToConsolidation(
            ConvertToConsolidationRequest request)
        {
            return request.UpdatedQuanebexInventory.SetAsConsolidation(
                request.ExistingQuanebexInventory,
                request.ExistingInventoryReceipt,
                UnLocationCode.XX,
                DataProvider.GetInventoryReceipt,
                DataProvider.CheckForActiveRelatedGoodsDescriptions,
                DataProvider.ReserveConsolidationAwbReference,
                DataProvider.CreateInventoryReceipt,
                DataProvider.UpdateInventoryReceipt,
                DataProvider.CreateQuanebexInventory,
                DataProvider.UpdateQuanebexInventory,
                ParseReleasedQuanebexInventory,
                Logger);
        }
    }
}
