/*
 * Holds the construction and shared state of the customs warehousing service, which WCF builds
 * anew for each call because of PerCall instancing. The constructor stores the injected data
 * provider, lookup services, publisher proxy, container and processors. It also captures the
 * caller's credential, so all of that state belongs to one request. Clients for the other services
 * (configuration, declaration, CDS, job, worksheet, CRM, user, list, entity linking) are created
 * lazily through the service client factory. Helpers fill the associated stock item and associated
 * declaration DTOs of a fetched stock record when the stored record lacks them.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl;
using CYRETIX.Sequoia.CustomsWarehousingService.Proxies;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.ServiceContracts;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Service.Common.LicenceFeatureChecker;

using EntityLinkingService = CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using ConfigurationService = CYRETIX.Sequoia.Server.Client.ConfigurationService;
using DeclarationService = CYRETIX.Sequoia.Server.Client.DeclarationService;
using CdsService = CYRETIX.Sequoia.Server.Client.CdsService;
using JobService = CYRETIX.Sequoia.Server.Client.JobService;
using WorksheetService = CYRETIX.Sequoia.Server.Client.WorksheetService;
using CrmService = CYRETIX.Sequoia.Server.Client.CrmService;
using UserService = CYRETIX.Sequoia.Server.Client.UserService;
using ListService = CYRETIX.Sequoia.Server.Client.ListService;
using Microsoft.Practices.Unity;

using CYRETIX.Common.Threading;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Enums;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Mappers;
using System.Collections.Generic;
using CYRETIX.Sequoia.ExternalRemovalData.Translators.ExternalRemovalTranslatorFactory.Interfaces;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.CustomsWarehousingService.ExternalRemovalDataImpl;
using CYRETIX.Sequoia.CustomsWarehousingService.ExtensionMethods;

namespace CYRETIX.Sequoia.CustomsWarehousingService
{
    [WorkerThreadPoolBehaviorAttribute]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [ServiceBoundaryErrorHandler]

    public partial class CustomsWarehousingService : ICustomsWarehousingService
    {
        /// <summary>
        /// These readonly fields are assigned once in the constructor from its parameters. Every
        /// operation in each part of the class shares them during the single call that the instance
        /// serves.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ICustomsWarehousingDataProvider m_CustomsWarehousingDataProvider;
        private readonly ISequoiaEntityLookupServerService m_LookupServerService;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IStockRemovalProcessor m_StockRemovalProcessor;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IPublisherServiceProxy m_PublisherServiceProxy;
        private readonly IUnityContainer m_UnityContainer;
        /// <summary>
        /// Captured by the constructor from the operation context of the call that created the
        /// instance. CreateStockRemoval uses it for the removal data, while SaveStockRecord reads
        /// the context again itself.
        /// </summary>
        private readonly ICredential m_Credential;

        /// <summary>
        /// Each client property below follows one pattern. The first get asks the service client
        /// factory for the client and stores it in its backing field, and later gets return the
        /// stored client. A client that an operation never touches is never created.
        /// </summary>
        private ConfigurationService.IWarehouseConfigurationServiceClient WarehouseConfigurationServiceClient
        {
            get { return m_WarehouseConfigurationServiceClient ?? ( m_WarehouseConfigurationServiceClient = m_ServiceClientFactory.GetServiceClient<ConfigurationService.IWarehouseConfigurationServiceClient>() ); }
        }
        private DeclarationService.IDeclarationServiceClient DeclarationServiceClient
        {
            get { return m_DeclarationServiceClient ?? ( m_DeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<DeclarationService.IDeclarationServiceClient>() ); }
        }
        private CdsService.ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get { return m_CdsDeclarationServiceClient ?? ( m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<CdsService.ICdsDeclarationServiceClient>() ); }
        }
        private JobService.IJobServiceClient JobServiceClient
        {
            get { return m_JobServiceClient ?? ( m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<JobService.IJobServiceClient>() ); }
        }
        private WorksheetService.IWorksheetServiceClient WorksheetServiceClient
        {
            get { return m_WorksheetServiceClient ?? ( m_WorksheetServiceClient = m_ServiceClientFactory.GetServiceClient<WorksheetService.IWorksheetServiceClient>() ); }
        }
        private CrmService.ICrmServiceClient CrmServiceClient
        {
            get { return m_CrmServiceClient ?? ( m_CrmServiceClient = m_ServiceClientFactory.GetServiceClient<CrmService.ICrmServiceClient>() ); }
        }
        private UserService.IUserServiceClient UserServiceClient
        {
            get { return m_UserServiceClient ?? ( m_UserServiceClient = m_ServiceClientFactory.GetServiceClient<UserService.IUserServiceClient>() ); }
        }
        private ListService.IListServiceClient ListServiceClient
        {
            get { return m_ListServiceClient ?? ( m_ListServiceClient = m_ServiceClientFactory.GetServiceClient<ListService.IListServiceClient>() ); }
        }

        private readonly IExternalRemovalTranslatorProvider m_ExternalRemovalTranslatorProvider;

        private EntityLinkingService.IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get { return m_EntityLinkingServiceClient ?? ( m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<EntityLinkingService.IEntityLinkingServiceClient>() ); }
        }

        private readonly IThreadPoolWrapper m_ThreadPoolWrapper;
        private readonly ISdfRemovalRowProcessor m_SdfRemovalRowProcessor;
        /// <summary>
        /// Backing fields for the lazy client properties. Each is null until its property is first
        /// read, and nothing else assigns them.
        /// </summary>
        private ConfigurationService.IWarehouseConfigurationServiceClient m_WarehouseConfigurationServiceClient;
        private DeclarationService.IDeclarationServiceClient m_DeclarationServiceClient;
        private CdsService.ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        private JobService.IJobServiceClient m_JobServiceClient;
        private WorksheetService.IWorksheetServiceClient m_WorksheetServiceClient;
        private CrmService.ICrmServiceClient m_CrmServiceClient;
        private UserService.IUserServiceClient m_UserServiceClient;
        private ListService.IListServiceClient m_ListServiceClient;
        private EntityLinkingService.IEntityLinkingServiceClient m_EntityLinkingServiceClient;


        /// <summary>
        /// Only stores the injected dependencies and reads the credential. The service clients are
        /// not created here, so construction makes no calls to other services.
        /// </summary>
        [SuppressMessage( "Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity" )]
        public CustomsWarehousingService( IDomainEntitiesProvider domainEntitiesProvider,
                                          ICustomsWarehousingDataProvider customsWarehousingDataProvider,
                                          ISequoiaEntityLookupServerService lookupServerService,
                                          IServiceClientFactory serviceClientFactory,
                                          IStockRemovalProcessor stockRemovalProcessor,
                                          ISequoiaEntityLookupService lookupService,
                                          IPublisherServiceProxy publisherServiceProxy,
                                          IUnityContainer unityContainer,
                                          IExternalRemovalTranslatorProvider externalRemovalTranslatorProvider,
                                          IThreadPoolWrapper threadPoolWrapper,
                                          ISdfRemovalRowProcessor sdfRemovalRowProcessor)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_CustomsWarehousingDataProvider = customsWarehousingDataProvider;
            m_LookupServerService = lookupServerService;
            m_ServiceClientFactory = serviceClientFactory;
            m_StockRemovalProcessor = stockRemovalProcessor;
            m_LookupService = lookupService;
            m_PublisherServiceProxy = publisherServiceProxy;
            m_UnityContainer = unityContainer;
            m_ExternalRemovalTranslatorProvider = externalRemovalTranslatorProvider;
            m_ThreadPoolWrapper = threadPoolWrapper;
            m_SdfRemovalRowProcessor = sdfRemovalRowProcessor;
            // Reading OperationContext.Current here works because each per-call instance is built
            // while a call is being dispatched. The credential therefore comes from that call.
            m_Credential = GetCredentialFromOperationContext( OperationContext.Current );
        }

        // MaintainStockRecord: built from CustomsWarehousingService.Helpers.cs
        // GetStockHeader: built from CustomsWarehousingService.Helpers.cs
        // GetAllSitesForWarehouseAuthorisation: built from CustomsWarehousingService.Helpers.cs
        // GetWarehouseSite: built from CustomsWarehousingService.StockRecords.cs
        // GetStockRecords: built from CustomsWarehousingService.StockRecords.cs
        // GetStockRecord: built from CustomsWarehousingService.StockRecords.cs

        private void HandleAssociatedStockItems(IList<IStockItemData> recordStockItems, GetStockRecordResponse response)
        {
            // The early return checks the stored item list, while the loop walks the DTO items
            // already mapped onto the response. A null or empty stored list means no associated
            // item DTOs are created.
            if ( recordStockItems == null || !recordStockItems.Any( ) )
            {
                return;
            }

            // Only items whose associated item DTO is still null get one derived from their own
            // values, so an existing associated item is never overwritten.
            foreach ( var stockItem in response.StockRecord.StockItems )
            {
                if ( stockItem.AssociatedStockItemDto == null )
                {
                    stockItem.AssociatedStockItemDto =
                        AssociatedStockItemDtoMapper.ToDto(
                            CreateAssociatedStockItemFromStockRecord( stockItem ) );
                }
            }
        }

        /// <summary>
        /// Builds an associated stock item entity from the item DTO's own values: its id, plus the
        /// code or ISO code of each lookup.
        /// </summary>
        private IAssociatedStockItem CreateAssociatedStockItemFromStockRecord( StockRecordItemDto recordItemDto )
        {
            var item = m_DomainEntitiesProvider.CreateSequoiaEntity<IAssociatedStockItem>( );
            item.StockRecordItemId = recordItemDto.StockItemId;
            // Each lookup is read with ?., so a missing lookup leaves its field null. For example,
            // an item with no origin country gives OriginCountry null, while its currency code is
            // still copied.
            item.OriginCountry = recordItemDto.OriginCountry?.IsoCode;
            item.Currency = recordItemDto.Currency?.Code;
            item.DispatchCountry = recordItemDto.DispatchCountry?.IsoCode;
            item.PreferenceCode = recordItemDto.PreferenceCode?.Code;
            item.ValuationAdjustmentCode = recordItemDto.ValuationAdjustmentCode?.Code;
            item.ValuationMethod = recordItemDto.ValuationMethodCode?.Code;
            item.VatRate = recordItemDto.VatRate?.Code;

            return item;
        }

        /// <summary>
        /// Takes one of two paths. If the stored declaration already has associated declaration
        /// data, that data is converted to domain and DTO form and attached. Otherwise an
        /// associated declaration is derived from the current declaration DTO on the response.
        /// </summary>
        private void HandleAssociatedStockDeclaration(IStockHeaderData record, GetStockRecordResponse response)
        {
            if ( record.StockDeclaration?.AssociatedStockDeclarationData != null)
            {
                Logger.Debug( x => x.Message( "Associated Stock Declaration Data has already been set." ) );
                // Stored associated data takes precedence: when present, nothing is derived from
                // the current declaration, and the method returns after attaching it.
                var associatedStockDeclaration = record.StockDeclaration.AssociatedStockDeclarationData.ToDomain(m_DomainEntitiesProvider, m_LookupService);
                response.StockRecord.StockDeclaration.AssociatedStockDeclaration = (AssociatedStockRecordDeclarationDtoMapper.ToDto(associatedStockDeclaration));
                Logger.Debug( "Returning Stock record with populated Associated Stock Declaration data" );
                return;
            }

            Logger.Debug( x => x.Message( "The stock record matching stock number [{0}] contains no Associated Stock Declaration information ", record.StockNumber ) );

            Logger.Debug( x => x.Message( "About to map what data I can from current Stock Declaration to Associated Stock Declaration" ) );
            // Without a declaration DTO there is nothing to derive from and nowhere to attach the
            // result, so the response keeps no associated declaration.
            if ( response.StockRecord.StockDeclaration == null )
            {
                return;
            }
            // The current declaration's lookup values are first copied into the simple properties
            // of an associated declaration. That is converted to domain form with the lookup
            // service and then mapped back to a DTO.
            var stockDeclaration = MapExistingStockDeclarationLookupValuesToAssociatedStockDeclarationSimplePropeties( response.StockRecord.StockDeclaration ).ToDomain(m_DomainEntitiesProvider, m_LookupService);
            response.StockRecord.StockDeclaration.AssociatedStockDeclaration = AssociatedStockRecordDeclarationDtoMapper.ToDto(stockDeclaration);
        }
    }
}
