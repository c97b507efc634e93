/*
 * WCF service class that holds the shared state for every QUANEBEX inventory operation split
 * across the partial files. Each call gets a new instance, so the constructor sets up the injected
 * providers, lookup services, client factory and named cache for every request. The agent and user
 * service clients are created lazily, at most once within a call. The class also deletes an
 * inventory and contains the private helpers behind release note creation and the release note
 * report. These helpers count released pieces, validate a release, and fill the report DTO from
 * receipts, warehouse locations, lookups and a related declaration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.CommonCaching;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.AgentInventoryService;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.PerformanceCounters;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.ServiceContracts;
using CYRETIX.Sequoia.QuanebexService.Proxies;
using IPublisherServiceProxy = CYRETIX.Sequoia.QuanebexService.Proxies.IPublisherServiceProxy;
using Microsoft.Practices.Unity;
using System.ServiceModel;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.Dto;
using CYRETIX.Sequoia.Common.Domain.Validation;

namespace CYRETIX.Sequoia.QuanebexService
{
  /// <summary>
  /// WCF service for all operations on QuanebexInventory
  /// </summary>
  [WorkerThreadPoolBehavior]
  [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
  [ServiceBoundaryErrorHandler]
  public partial class QuanebexService : IQuanebexService
  {
    /// <summary>
    /// Name under which the constructor requests the data cache from the cache factory.
    /// </summary>
    private const string CacheManager = "QuanebexServiceManager";
    
    /// <summary>
    /// Used directly by UnlockInventory and handed to the update and pre-arrival processors.
    /// </summary>
    private readonly IDataCache m_Cache;
    private readonly IUnityContainer m_UnityContainer;
    private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
    private readonly IQuanebexDataProvider m_QuanebexDataProvider;
    private readonly ISequoiaEntityLookupServerService m_LookupService;
    private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;
    private readonly IServiceClientFactory m_ServiceClientFactory;
    /// <summary>
    /// Not readonly because the UserServiceClient property assigns it on first use.
    /// </summary>
    private IUserServiceClient m_UserServiceClient;
    private readonly IPublisherServiceProxy m_PublisherServiceProxy;
    /// <summary>
    /// Not readonly because the AgentInventoryServiceClient property assigns it on first use.
    /// </summary>
    private IAgentInventoryServiceClient m_AgentInventoryServiceClient;

    /// <summary>
    /// Exposes the injected data provider; the partial files read and write data through this
    /// property.
    /// </summary>
    protected IQuanebexDataProvider DataProvider
    {
      get { return m_QuanebexDataProvider; }
    }

    protected IDomainEntitiesProvider DomainEntitiesProvider
    {
      get { return m_DomainEntitiesProvider; }
    }

    /// <summary>
    /// Created through the client factory on first access, then reused for the rest of the call.
    /// </summary>
    private IAgentInventoryServiceClient AgentInventoryServiceClient
    {
      get
      {
        return m_AgentInventoryServiceClient ??
               (m_AgentInventoryServiceClient =
                 m_ServiceClientFactory.GetServiceClient<IAgentInventoryServiceClient>());
      }
    }

    /// <summary>
    /// Same lazy creation as AgentInventoryServiceClient, written with an explicit null check.
    /// </summary>
    private IUserServiceClient UserServiceClient
    {
      get
      {
        if (m_UserServiceClient == null)
        {
          m_UserServiceClient = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>();
        }
    
        return m_UserServiceClient;
      }
    }

    /// <summary>
    /// Stores the dependencies unchanged; the only derived value is the cache, requested by name
    /// with a five-minute time span.
    /// </summary>
    public QuanebexService(IUnityContainer unityContainer, IDomainEntitiesProvider domainEntitiesProvider,
      IQuanebexDataProvider quanebexDataProvider, IDataCacheFactory dataCacheFactory, ISequoiaEntityLookupServerService lookupService, IServiceClientFactory serviceClientFactory, IPublisherServiceProxy publisherServiceProxy, ISequoiaEntityLookupService sequoiaEntityLookupService)
    {
      m_UnityContainer = unityContainer;
      m_DomainEntitiesProvider = domainEntitiesProvider;
      m_QuanebexDataProvider = quanebexDataProvider;
      m_LookupService = lookupService;
      m_ServiceClientFactory = serviceClientFactory;
      m_PublisherServiceProxy = publisherServiceProxy;
      m_Cache = dataCacheFactory.GetDataCache(CacheManager, TimeSpan.FromMinutes(5));
      m_SequoiaEntityLookupService = sequoiaEntityLookupService;
    }

    // UpdatePreArrivalArrivedStatus, GetInventory: built from QuanebexService.InventoryReceipts.cs
    // UnlockInventory, UpdateInventory: built from QuanebexService.ReleaseNotes.cs

    [SequoiaPerformanceCounters]
    public DeleteInventoryResponse DeleteInventory(DeleteInventoryRequest request)
    {
      // Deleted echoes the boolean returned by the data provider's delete-status call.
      Logger.Debug(x => x.Message("Received request to delete QuanebexInventory ID [{0}]", request.Id));
      
      Logger.Debug("Invoking data provide to delete record");
      var response = new DeleteInventoryResponse
                       {
                         Deleted = DataProvider.SetDeletedStatusQuanebexInventory(request.Id)
                       };

      Logger.Debug(x => x.Message("Returning DeleteInventoryResponse - Deleted = [{0}]", response.Deleted));
      return response;
    }

    // CreateReleaseNote: built from QuanebexService.ReleaseNotes.cs

    private bool DeterminePiecesAvailableToRelease(IQuanebexInventory quanebexInventory)
    {
      // Only printed notes count as released: the delivered pieces on their lines are summed and
      // compared with PiecesExpected. Example: expected is 10 and printed notes of 6 and 4 give
      // 10, so the result is false. An unprinted note of 4 adds nothing, so with only the 6
      // printed the result is true. A null PiecesExpected makes the lifted comparison false.
      Logger.DebugFormat("Invoking data provider to get all existing QuanebexReleaseNotes for Inventory ID [{0}]", quanebexInventory.Id);
      IEnumerable<IQuanebexReleaseNote> releaseNotes = DataProvider.GetReleaseNotes(quanebexInventory);

      int totalPiecesReleased =
        releaseNotes.Where(releaseNote => releaseNote.HasBeenPrinted).Select(
          releaseNote => releaseNote.QuanebexInventoryReleases.Sum(x => x.PiecesDelivered)).Sum();

      Logger.DebugFormat("Total pieces already released = [{0}]", totalPiecesReleased);
      Logger.DebugFormat("Total pieces expected on Inventory [{0}]", quanebexInventory.PiecesExpected);

      return quanebexInventory.PiecesExpected > totalPiecesReleased;
    }

    // GetReleaseNoteReportData: built from QuanebexService.ReleaseNotes.cs

        // UpdateReleaseNotePrinted: built from QuanebexService.ReleaseNotes.cs

        /// <summary>
        /// Sets the warehouse location details.
        /// </summary>
        /// <param name="reportData">The report data.</param>
        /// <param name="releaseNote">The release note.</param>
        private void SetWarehouseLocationDetails(QuanebexReleaseNoteReportDataDto reportData, IQuanebexReleaseNote releaseNote)
        {
            // Merges release lines per warehouse location, ordered by location. If all lines at a
            // location share one warehouse reference, they become a single row with summed pieces.
            // Example: two lines at location A with reference R1, of 3 and 2 pieces, become one
            // row of 5.
            var warehouseLocationCollection = GetAllWarehouseLocationData(reportData, releaseNote);
            var cleanedUp = new List<WarehouseLocationDetailDto>();
            // This grouping ensures a warehouse location is only listed once, even if it is shared between multiple inventory receipts
            foreach(var item in warehouseLocationCollection.GroupBy(x => x.Location).OrderBy(x => x.Key))
            {
                // Lines at one location that carry different references are kept as separate rows,
                // so no reference is lost.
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

            // Appends to the DTO's existing list rather than replacing it.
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
            // Builds one detail per release line, loading its receipt for the warehouse reference
            // and the receipt's warehouse location for the location name. Each line therefore
            // costs two data provider reads. As a side effect, each line's delivered pieces are
            // also added to reportData.InventoryReleases.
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
            // A missing or empty removal id means there is no inter-shed removal, and the report
            // fields are left as they are.
            if (!quanebexInventory.InterShedRemovalId.HasValue || quanebexInventory.InterShedRemovalId.Value == Guid.Empty)
            {
                return;
            }

            var interShedRemoval = DataProvider.GetInterShedRemoval(quanebexInventory.InterShedRemovalId.Value);

            // Each lookup in this chain may come back null; the method stops at the first missing
            // link without setting either field.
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

            // Both fields are written together, only after the removal, shed and UN location were
            // all found.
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
            // InventoryStatusCode is set only when the id is present, not empty and found in the
            // lookup; otherwise it keeps its default.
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
            // The declaration proxy is resolved from the container on each call rather than
            // injected.
            var proxy = m_UnityContainer.Resolve<IDeclarationServiceProxy>();
            var relatedDeclaration = proxy.GetQuanebexRelatedDeclaration(quanebexInventory);
            if (relatedDeclaration == null)
            {
                // No related declaration yields an empty string rather than null.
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
                // A split with no parent id leaves GoodsDescription unset; with a parent id, the
                // parent's description is loaded and used.
                if (quanebexInventory.ParentQuanebexInventoryId.HasValue)
                {
                    var parentQuanebexInventory = DataProvider.GetQuanebexInventory(quanebexInventory.ParentQuanebexInventoryId.Value);
                    reportData.GoodsDescription = parentQuanebexInventory.GoodsDescription;
                }
            }

            // PiecesExpected keeps the DTO's default when the inventory has no expected count.
            if (quanebexInventory.PiecesExpected.HasValue)
            {
                reportData.PiecesExpected = quanebexInventory.PiecesExpected.Value;
            }

            reportData.PiecesReceived = quanebexInventory.PiecesReceived;
            reportData.GrossWeight = quanebexInventory.GrossWeight;
            reportData.CustomsAction = quanebexInventory.CustomsSummaryText;
            // StatusDateTime is the customs summary time, the same value CanInventoryBeUpdated
            // uses.
            reportData.StatusDateTime = quanebexInventory.CustomsSummaryTime;
            reportData.ErtsInventoryId = quanebexInventory.Id.ToString();

            // Agent code and name are copied from the nominated agent's lookup entry when an agent
            // is set.
            if (quanebexInventory.NominatedAgentId.HasValue)
            {
                var agentLookup = lookupService.GetAgentLookupById(quanebexInventory.NominatedAgentId.Value);
                reportData.AgentCode = agentLookup.Code;
                reportData.AgentName = agentLookup.AgentName;
            }

            // The destination lookup is kept because the shed block below reuses it.
            IUnLocationLookup unlocator = null;
            if (quanebexInventory.DestinationLocationId.HasValue)
            {
                unlocator = lookupService.GetUnLocationById(quanebexInventory.DestinationLocationId.Value);
                reportData.Destination = unlocator.IataPortCode;
            }

            // Shed details are filled only when both a badge and a resolved destination exist.
            // ShedId takes the badge's Role and ShedLocation takes the destination's IATA port
            // code, unlike GetInventory, which uses the badge's own UN location.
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
            // Uses Status1Set, while CanInventoryBeUpdated reads OldStatus1Set.
            reportData.Status1DateTime = quanebexInventory.Status1Set;
        }

        /// <summary>
        /// Determines whether this instance can create release note.
        /// </summary>
        /// <param name="quanebexInventory">The quanebex inventory.</param>
        private void CanCreateReleaseNote(IQuanebexInventory quanebexInventory)
        { 
            // CanReleaseGoods is evaluated once into an array, and with no errors the method
            // returns normally. Otherwise every message is joined with "; " into the logged text
            // and an InvalidOperationException. The exception stops CreateReleaseNote before any
            // note is created.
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

        // CreateQuanebexInventoryConsignment, GetQuanebexInventoryByNaturalKey, MaintainSplits, ConvertToConsolidation: built from QuanebexService.Consignments.cs
  }
}
