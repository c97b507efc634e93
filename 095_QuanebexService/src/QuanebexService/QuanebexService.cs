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

namespace CYRETIX.Sequoia.QuanebexService
{
  [WorkerThreadPoolBehavior]
  [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
  [ServiceBoundaryErrorHandler]
  public partial class QuanebexService : IQuanebexService
  {
    private const string CacheManager = "QuanebexServiceManager";
    
    private readonly IDataCache m_Cache;
    private readonly IUnityContainer m_UnityContainer;
    private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
    private readonly IQuanebexDataProvider m_QuanebexDataProvider;
    private readonly ISequoiaEntityLookupServerService m_LookupService;
    private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;
    private readonly IServiceClientFactory m_ServiceClientFactory;
    private IUserServiceClient m_UserServiceClient;
    private readonly IPublisherServiceProxy m_PublisherServiceProxy;
    private IAgentInventoryServiceClient m_AgentInventoryServiceClient;

    protected IQuanebexDataProvider DataProvider
    {
      get { return m_QuanebexDataProvider; }
    }

    protected IDomainEntitiesProvider DomainEntitiesProvider
    {
      get { return m_DomainEntitiesProvider; }
    }

    private IAgentInventoryServiceClient AgentInventoryServiceClient
    {
      get
      {
        return m_AgentInventoryServiceClient ??
               (m_AgentInventoryServiceClient =
                 m_ServiceClientFactory.GetServiceClient<IAgentInventoryServiceClient>());
      }
    }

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

    [SequoiaPerformanceCounters]
    [OperationBehavior(TransactionScopeRequired = true)]
    public UpdatePreArrivalToArrivedResponse UpdatePreArrivalArrivedStatus(UpdatePreArrivalToArrivedRequest request)
    {
      Logger.Debug(x => x.Message("received UpdatePreArrivalArrivedStatus request for QuanebexInventory ID [{0}]",request.InventoryId));
      var response = new UpdatePreArrivalToArrivedResponse()
      {
        InventoryId = request.InventoryId,
        Success = false
      };

      Logger.Debug("Invoking data provider");
      IQuanebexInventory quanebexInvToUpdate = DataProvider.GetInventory(request.InventoryId);

      if (quanebexInvToUpdate == null) 
      {
        Logger.Debug("Returning response, success = false and QuanebexInventory was null.");
        return response;
      }
      
      if (quanebexInvToUpdate.QuanebexWorkflowStatus.Id != (int) QuanebexDomainModelDefaults.QuanebexWorkflowStatus.PreArrival) 
      {
        Logger.Debug("Returning response, success = false and QuanebexInventory does not have status [{0}].", QuanebexDomainModelDefaults.QuanebexWorkflowStatus.PreArrival.ToString());
        return response;
      }

      // get "arrived" status
      IWorkflowStatus status =
        DomainEntitiesProvider.ReferenceData.QuanebexDomainModelDefaultsProvider.GetWorkflowStatus(
          QuanebexDomainModelDefaults.QuanebexWorkflowStatus.Arrived);

      // update the QuanebexInventory with the new status
      quanebexInvToUpdate.QuanebexWorkflowStatus = status;
      quanebexInvToUpdate.UpdatedDate = DateTime.UtcNow;

      // send updated status back to core publisher service
      var createInventoryWithLotsRequest = new CreateInventoryWithLotsRequest()
      {
        InventoryMessageType = (int)QuanebexDomainModelDefaults.InventoryMessageType.UpdatePreArrival,
        InventoryMessageSource = (int)QuanebexDomainModelDefaults.InventoryMessageSource.QUANEBEX,
        InventoriesWithLots = new List<QuanebexInventoryWithLots>()
        {
          new QuanebexInventoryWithLots() {CommonQuanebexInventory = (QuanebexInventory) quanebexInvToUpdate}
        }
      };

      try 
      {
        Logger.Debug("Invoking Agent Inventory publisher service proxy to publish updated inventory.");
        var pubInvResponse = AgentInventoryServiceClient.CreateInventoryWithLots(createInventoryWithLotsRequest);
        bool success = pubInvResponse.InventoryCreatedAndValidated.GetValueOrDefault();
        response.Success = success;
        return response;
      }
      catch (Exception ex) 
      {
        Logger.ErrorException("An exception occurred attempting to update Inventory ID [{0}] after status update to [{1}] - exception [{2}]", ex, request.InventoryId, QuanebexDomainModelDefaults.QuanebexWorkflowStatus.Arrived.ToString(), ex.Message);
        response.Success = false;
        return response;
      }
    }
    
    [SequoiaPerformanceCounters]
    [OperationBehavior(TransactionScopeRequired = true)]
    public GetInventoryResponse GetInventory(GetInventoryRequest request)
    {
      Logger.Debug(x => x.Message("Received request to GetInventory for Id [{0}]", request.Id));
      
      var response = new GetInventoryResponse();
      response.Inventory = DataProvider.GetInventory(request.Id);
    
      if (response.Inventory != null) 
      {
        string logMessage = string.Format("Received QuanebexInventory back from data layer with primary key [{0}] and business ID [{1}]", response.Inventory.Id, response.Inventory.Id);
        Logger.Debug(logMessage);
      }
      else 
      {
        Logger.Debug("Received [NULL] QuanebexInventory back from data layer");
      }
    
      return response;
    }
    
    [SequoiaPerformanceCounters]
    [OperationBehavior(TransactionScopeRequired = true)]
    public UnlockInventoryResponse UnlockInventory(UnlockInventoryRequest request)
    {
      Logger.Debug("Received UnlockInventory request for QuanebexInventory ID [{0}]", request.InventoryId);
      return DataProvider.UnlockInventory(request.InventoryId, request.LockId)
        ? new UnlockInventoryResponse {InventoryId = request.InventoryId}
        : null;
    }
    
    [SequoiaPerformanceCounters]
    [OperationBehavior(TransactionScopeRequired = true)]
    public UpdateInventoryResponse UpdateInventory(UpdateInventoryRequest request)
    {
      Logger.Debug("Received UpdateInventory request for QuanebexInventory [{0}]", request.Inventory.Id);

      long inventoryId = DataProvider.PersistQuanebexInventory(request.Inventory);
      Logger.Debug("UpdateInventory processed, QuanebexInventory ID is [{0}]", inventoryId);

      return new UpdateInventoryResponse
               {
                 InventoryId = inventoryId,
               };
    }

    [SequoiaPerformanceCounters]
    public DeleteInventoryResponse DeleteInventory(DeleteInventoryRequest request)
    {
      Logger.Debug(x => x.Message("Received request to delete QuanebexInventory ID [{0}]", request.Id));
      
      Logger.Debug("Invoking data provide to delete record");
      var response = new DeleteInventoryResponse
                       {
                         Deleted = DataProvider.SetDeletedStatusQuanebexInventory(request.Id)
                       };

      Logger.Debug(x => x.Message("Returning DeleteInventoryResponse - Deleted = [{0}]", response.Deleted));
      return response;
    }

    [OperationBehavior(TransactionScopeRequired = true)]
    public CreateReleaseNoteResponse CreateReleaseNote(CreateReleaseNoteRequest request)
    {
      Logger.Debug("Received request to create an QuanebexReleaseNote for [{0} QuanebexInventoryRelease", request.Releases.Count);
      
      #region QuanebexReleaseNote Identifier
      var identifierRequest = new GetUniqueIdentifierRequest();
      UniqueIdentifierResponse identifierResponse = m_SequoiaEntityLookupService.GetUniqueIdentifier(identifierRequest);

      long releaseNoteIdentifier = identifierResponse.NewIdentifier;

      Logger.Debug("Release Note identifier is [{0}]", releaseNoteIdentifier);
      #endregion QuanebexReleaseNote Identifier

      #region Attribution
      Logger.Debug("Getting default user and DateTime.UtcNow to begin saving QuanebexReleaseNote");
      long defaultUserId = UserServiceClient.GetDefaultUserId();
      IUser defaultUser = new User {Id = defaultUserId};
      var utcNow = DateTime.UtcNow;
      Logger.Debug("Using default user ID [{0}] with date [{1}]", defaultUserId, utcNow);
      #endregion Attribution

      #region Boiler plate QuanebexReleaseNote
      Logger.Debug("Processing QuanebexReleaseNote to save");
      IQuanebexReleaseNote releaseNoteToSave = new QuanebexReleaseNote
                                            {
                                              Id = releaseNoteIdentifier,
                                              ReleaseNoteNumber = request.ReleaseNoteNumber,
                                              CreationDate = utcNow,
                                              CreatedUserIdentity = defaultUser,
                                              UpdatedDate = utcNow,
                                              UpdatedUserIdentity = defaultUser
                                            };
      
      Logger.Debug(x => x.Message("Setting QuanebexReleaseNote inventory releases based on [{0}] EtsInventoryRelease business objects passed in", request.Releases.Count));
      foreach (QuanebexInventoryRelease release in request.Releases)
      {
        Logger.Debug("Processing QuanebexInventoryRelease with inventory ID [{0}] and QuanebexInventoryReleaseStopStatus [{1}] with UoM [{2}] {3}", 
          release.InventoryId, release.StatusId, release.UnitOfMeasure, release.PiecesDelivered);
        long customerId = release.CustomerId;
        
        if (release.StatusId != 0) release.StatusId = GetQuanebexInventoryReleaseStopStatusId(release.StatusId);
        
        Logger.Debug("Looking up customer in cache for ID [{0}]", customerId);
        string cacheKey = string.Format(CacheKeysProvider.QuanebexServiceCacheKeys.Everything.Customers.CustomerById, customerId);
        ICustomer customerToLookUp = m_Cache.WithCache(cacheKey, () => m_LookupService.GetCustomer(customerId));
        
        Logger.Debug("Setting Release to store culled customer reference");
        QuanebexInventoryReleaseStopStatus status = ! release.StatusId.HasValue
          ? null
          : new QuanebexInventoryReleaseStopStatus {Id = release.StatusId.Value};
        
        releaseNoteToSave.AddQuanebexInventoryRelease(
          new QuanebexInventoryRelease
            {
              InventoryId = release.InventoryId,
              CustomerReference = new Customer {Id = customerToLookUp.Id, LegacyCustomerIdentifier = customerToLookUp.LegacyCustomerIdentifier},
              StatusReference = status,
              Notes = release.Notes,
              UnitOfMeasureReference = release.UnitOfMeasureReference,
              PiecesDelivered = release.PiecesDelivered,
              CreationDate = utcNow,
              CreatedUserIdentity = defaultUser,
              UpdatedDate = utcNow,
              UpdatedUserIdentity = defaultUser
            });
      }
      #endregion Boiler plate QuanebexReleaseNote

      var response = new CreateReleaseNoteResponse();
      long? newNoteId = DataProvider.PersistQuanebexReleaseNote(releaseNoteToSave);

      if (! newNoteId.HasValue) return response;
      response.ReleaseNoteId = newNoteId.Value;
      Logger.Debug("Created new QuanebexReleaseNote with id [{0}]", newNoteId.Value);

      return response;
    }

    private bool DeterminePiecesAvailableToRelease(IQuanebexInventory quanebexInventory)
    {
      Logger.Debug("Invoking data provider to get all existing QuanebexReleaseNotes for Inventory ID [{0}]", quanebexInventory.Id);
      IEnumerable<IQuanebexReleaseNote> releaseNotes = DataProvider.GetReleaseNotes(quanebexInventory);

      int totalPiecesReleased =
        releaseNotes.Where(releaseNote => releaseNote.HasBeenPrinted).Select(
          releaseNote => releaseNote.QuanebexInventoryReleases.Sum(x => x.PiecesDelivered)).Sum();

      Logger.Debug("Total pieces already released = [{0}]", totalPiecesReleased);
      Logger.Debug("Total pieces expected on Inventory [{0}]", quanebexInventory.PiecesExpected);

      return quanebexInventory.PiecesExpected > totalPiecesReleased;
    }

    [OperationBehavior(TransactionScopeRequired = true)]
    public GetReleaseNoteReportDataResponse GetReleaseNoteReportData(GetReleaseNoteReportDataRequest request)
    {
      IQuanebexReleaseNote releaseNote = DataProvider.GetQuanebexReleaseNote(request.ReleaseNoteId);
      
      return new GetReleaseNoteReportDataResponse
               {
                 ReportData =
                   m_PublisherServiceProxy.GetQuanebexReleaseNoteReportData(releaseNote,
                                                                        SystemDefaults.
                                                                          SiteIdentityFunctionalTaxonomy.Store.
                                                                          ToString())
               };
    }
  }
}
