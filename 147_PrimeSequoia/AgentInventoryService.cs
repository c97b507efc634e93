/*
 * Exposes the agent inventory operations as a per-call WCF service, turning request contracts into
 * calls on a data provider or on an AgentInventoryRetrieval helper and mapping the results back
 * into response DTOs. Summary and single-record fetches go through a new AgentInventoryRetrieval
 * built from the four injected dependencies. Primary-key reads, updates, paged searches and prefix
 * updates call the data provider directly. Lookup services turn stored foreign-key ids into lookup
 * DTOs, and the domain entities provider is used for domain conversion and for reading the
 * caller's credential. The only state shared between calls is the static logger.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Reflection;
using CYRETIX.Sequoia.AgentInventoryService.AgentInventoryServiceImpl;
using CYRETIX.Sequoia.Client.Service.Contracts;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.AopPatterns;
using TransactionScopeRequired = CYRETIX.Sequoia.Common.AopPatterns.Aspects.TransactionallyScopedAttribute;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
using CYRETIX.Sequoia.Service.Contracts.AgentInventoryService;
using CYRETIX.Common.Logging;
using CYRETIX.Common.ExtensionMethods;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.Extensions;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.AgentInventoryService
{
    /// <summary>
    /// PerCall instancing creates a new service object for every request, so the readonly fields
    /// below are set once per call and nothing but the static logger outlives a request.
    /// </summary>
    [WorkerThreadPoolBehavior]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall), ServiceBoundaryErrorHandler]
    public class AgentInventoryService : IAgentInventoryService
    {
        #region Fields

        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IAgentInventoryDataProvider m_AgentInventoryDataProvider;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupServerService m_LookupServerService;
        /// <summary>
        /// Created once per type. Inside the static initializer, GetCurrentMethod().DeclaringType
        /// resolves to AgentInventoryService, so log entries are categorised under this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        
        #endregion

        #region Ctor

        /// <summary>
        /// Each dependency is stored unchanged, and the constructor does no null checks. A null
        /// argument only surfaces when an operation first uses it.
        /// </summary>
        public AgentInventoryService(IAgentInventoryDataProvider agentInventoryDataProvider, ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupServerService lookupServerService)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupServerService = lookupServerService;
            m_AgentInventoryDataProvider = agentInventoryDataProvider;
            m_LookupService = lookupService;
        }

        #endregion

        #region Implementation of IAgentInventoryService

        /// <summary>
        /// Passes true as the third argument to AgentInventoryRetrieval.GetAgentInventories, where
        /// the NoLock variant below passes false. Neither summary operation carries the
        /// transaction-scope attribute.
        /// </summary>
        public GetAgentInventorySummaryResponse GetAgentInventories(GetAgentInventorySummaryRequest request)
        {
            Logger.Debug(x => x.Message("Received request to fetch Agent Inventories for key [{0}]", request.Key));
            
            // The summary list is created up front, so a caller with no matches gets an empty list
            // rather than a null one.
            var response = new GetAgentInventorySummaryResponse { AgentInventorySummaryList = new List<Service.Contracts.AgentInventoryService.Dto.AgentInventorySummaryDto>() };
            var lookup = new AgentInventoryRetrieval(m_AgentInventoryDataProvider, m_DomainEntitiesProvider, m_LookupServerService, m_LookupService);

            // The retrieval helper is built per request because it takes the same four
            // collaborators the service holds. The request's query DTO is converted to its domain
            // form before the search runs.
            var searchResults = lookup.GetAgentInventories(request.SequoiaQueryDto.ToDomain(), request.Key, true);
            if (searchResults != null && searchResults.Any())
            {
                // Each search result is mapped on its own through AgentInventorySummaryDtoMapper,
                // keeping the order in which the helper returned them.
                searchResults.ToList().ForEach(searchResult => response.AgentInventorySummaryList.Add(AgentInventorySummaryDtoMapper.ToDto(searchResult)));
            }

            return response;
        }

        /// <summary>
        /// Identical to GetAgentInventories apart from the false flag handed to the retrieval
        /// helper.
        /// </summary>
        public GetAgentInventorySummaryResponse GetAgentInventoriesNoLock(GetAgentInventorySummaryRequest request)
        {
            Logger.Debug(x => x.Message("Received request to fetch Agent Inventories for key [{0}]", request.Key));

            var response = new GetAgentInventorySummaryResponse { AgentInventorySummaryList = new List<Service.Contracts.AgentInventoryService.Dto.AgentInventorySummaryDto>() };
            var lookup = new AgentInventoryRetrieval(m_AgentInventoryDataProvider, m_DomainEntitiesProvider, m_LookupServerService, m_LookupService);

            var searchResults = lookup.GetAgentInventories(request.SequoiaQueryDto.ToDomain(), request.Key, false);
            if (searchResults != null && searchResults.Any())
            {
                searchResults.ToList().ForEach(searchResult => response.AgentInventorySummaryList.Add(AgentInventorySummaryDtoMapper.ToDto(searchResult)));
            }

            return response;
        }

        /// <summary>
        /// The record is located by the natural key taken from the request: shed, airport, master
        /// prefix and number, house, split reference and nominated agent. The response's
        /// AgentInventory stays unset when nothing matches.
        /// </summary>
        [TransactionScopeRequired]
        public GetAgentInventoryResponse GetAgentInventory(GetAgentInventoryRequest request)
        {
            Logger.Debug(x => x.Message("Received request to fetch an Agent Inventory for [{0}]", request.ToDebugString()));
            var lookup = new AgentInventoryRetrieval(m_AgentInventoryDataProvider, m_DomainEntitiesProvider, m_LookupServerService, m_LookupService);
            var agentInventory = lookup.GetAgentInventory(request.Shed, request.Airport, request.MasterPrefix, request.MasterNumber, request.House, request.SplitReference, request.NominatedAgent);
            var response = new GetAgentInventoryResponse();
            if (agentInventory != null)
            {
                response.AgentInventory = agentInventory.ToDto();
            }

            return response;
        }

        /// <summary>
        /// Same flow as GetAgentInventory, but it calls GetAgentInventoryNoLock on the helper and
        /// has no transaction-scope attribute.
        /// </summary>
        public GetAgentInventoryResponse GetAgentInventoryNoLock(GetAgentInventoryRequest request)
        {
            Logger.Debug(x => x.Message("Received request to fetch an Agent Inventory for [{0}]", request.ToDebugString()));
            var lookup = new AgentInventoryRetrieval(m_AgentInventoryDataProvider, m_DomainEntitiesProvider, m_LookupServerService, m_LookupService);
            var agentInventory = lookup.GetAgentInventoryNoLock(request.Shed, request.Airport, request.MasterPrefix, request.MasterNumber, request.House, request.SplitReference, request.NominatedAgent);
            var response = new GetAgentInventoryResponse();
            if (agentInventory != null)
            {
                response.AgentInventory = agentInventory.ToDto();
            }

            return response;
        }

        /// <summary>
        /// Loads the raw data record by id, then builds the DTO in two stages. InjectFrom copies
        /// the properties whose names and types match, and then each referenced id is resolved into
        /// a lookup DTO.
        /// </summary>
        [TransactionScopeRequired]
        public GetAgentInventoryByPrimaryKeyResponse GetAgentInventoryByPrimaryKey(GetAgentInventoryByPrimaryKeyRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to get Agent Inventory with ID [{0}]", request.AgentInventoryId));
            try
            {
                var result = m_AgentInventoryDataProvider.GetAgentInventory(request.AgentInventoryId);
                var response = new GetAgentInventoryByPrimaryKeyResponse();
                // A missing record yields a response whose AgentInventory is unset, not a fault.
                if (result == null)
                    return response;
                var agentInventory = new Service.Contracts.AgentInventoryService.Dto.AgentInventoryDto();
                // ValueInjecter copies by matching property name. The lookup-typed properties are
                // filled in by the explicit lookups below.
                agentInventory.InjectFrom(result);

                // Each nullable foreign key is resolved only when it has a value, using an "Id =
                // '{0}'" filter against the lookup service. The airport, origin and destination
                // ids all resolve through the same UN location lookup type.
                if (result.ShedId.HasValue)
                {
                    agentInventory.Shed = m_LookupService.GetSingleLookup<IShedLookup>("Id = '{0}'", result.ShedId.Value).ToDto();
                }

                if (result.SdcCodeId.HasValue)
                {
                    agentInventory.SdcCode = m_LookupService.GetSingleLookup<ISdcCodeLookup>("Id = '{0}'", result.SdcCodeId.Value).ToDto();
                }

                if (result.AirportId.HasValue)
                {
                    agentInventory.Airport = m_LookupService.GetSingleLookup<IUnLocationLookup>("Id = '{0}'", result.AirportId.Value).ToDto();
                }

                if (result.CarrierId.HasValue)
                {
                    agentInventory.Carrier = m_LookupService.GetSingleLookup<IAirCarrierLookup>("Id = '{0}'", result.CarrierId.Value).ToDto();
                }

                if (result.OriginId.HasValue)
                {
                    agentInventory.Origin = m_LookupService.GetSingleLookup<IUnLocationLookup>("Id = '{0}'", result.OriginId.Value).ToDto();
                }

                if (result.DestinationId.HasValue)
                {
                    agentInventory.Destination = m_LookupService.GetSingleLookup<IUnLocationLookup>("Id = '{0}'", result.DestinationId.Value).ToDto();
                }

                if (result.CustomsStatusId.HasValue)
                {
                    agentInventory.CustomsStatus = m_LookupService.GetSingleLookup<ICustomsStatusLookup>("Id = '{0}'", result.CustomsStatusId.Value).ToDto();
                }

                // Unlike the fields above, the nominated agent is looked up with no HasValue
                // guard, so this reference is treated as always present.
                agentInventory.NominatedAgent = m_LookupService.GetSingleLookup<IAgentLookup>("Id = '{0}'", result.NominatedAgentId).ToDto();

                // Community handling codes come from a separate data provider call keyed by the
                // requested id, not from the loaded record.
                agentInventory.CommunityHandlingCodes = m_AgentInventoryDataProvider.GetCommunityHandlingCodes(request.AgentInventoryId);

                response.AgentInventory = agentInventory;
                return response;
            }
            catch (Exception ex)
            {
                // The failure is logged with the requested id. The bare throw then rethrows the
                // same exception with its stack trace intact, so the service boundary handling
                // still sees the original error.
                Logger.Error(
                    x =>
                    x.Message("Unexpected exception occurred fetching Agent Inventory with ID [{0}]", request.AgentInventoryId).Exception(ex));
                
                throw;
            }
        }

        /// <summary>
        /// Converts the incoming record to a domain entity, stamps audit fields on it, and persists
        /// it through the data provider. The response carries no data.
        /// </summary>
        [TransactionScopeRequired]
        public UpdateAgentInventoryResponse UpdateAgentInventory(UpdateAgentInventoryRequest request)
        {
            Logger.Debug(x => x.Message(string.Format("Processing a request to update AgentInventory record with ID: {0}", request.AgentInventoryRecord.AgentInventoryId)));

            var agentInventory = request.AgentInventoryRecord.ToDomain(m_DomainEntitiesProvider);
            // ModifiedOn uses local server time, not UTC.
            agentInventory.ModifiedOn = DateTime.Now;

            var credential = GetCredentialFromOperationContext(OperationContext.Current);
            if (credential != null)
            {
                agentInventory.ModifiedBy = credential.UserId;
            }

            // The domain entity is converted back to its data form because the data provider works
            // on data models, not domain entities.
            m_AgentInventoryDataProvider.UpdateAgentInventory(agentInventory.ToData());

            return new UpdateAgentInventoryResponse();
        }

        /// <summary>
        /// Runs one page of a search for agent inventories with no job. request.NextPage is passed
        /// through as the paging key, and the provider's IsLastPage flag is copied into the result.
        /// </summary>
        [TransactionScopeRequired]
        public FindAgentInventoriesNotLinkedToJobResponse FindAgentInventoriesNotLinkedToJob(FindAgentInventoriesNotLinkedToJobRequest request)
        {
            Logger.Info(x => x.Message("Received request to get unassigned agent inventories - using paging key [{0}]", request.NextPage));
            
            var agentInventoriesNotLinkedToJob = m_AgentInventoryDataProvider.FindAgentInventoriesNotLinkedToJob(request.SequoiaQuery.ToDomain(), request.NextPage);
            
            var response = new FindAgentInventoriesNotLinkedToJobResponse();
            response.Result = new Service.Contracts.AgentInventoryService.Dto.FindAgentInventoriesNotLinkedToJobResultDto();
            var resultList = new List<UnassignedAgentInventory>();
            // Each data row is first copied into an UnassignedAgentInventory domain object by name
            // matching, and only then mapped to a DTO. Both hops rely on the property names lining
            // up.
            foreach (var data in agentInventoriesNotLinkedToJob.AgentInventoriesNotLinkedToJobData)
            {
                var unassignedAgentInventory = new UnassignedAgentInventory();
                unassignedAgentInventory.InjectFrom(data);
                resultList.Add(unassignedAgentInventory);
            }
            response.Result.UnassignedAgentInventories = resultList.Select(x => UnassignedAgentInventoryDtoMapper.ToDto(x)).ToList();
            response.Result.IsLastPage = agentInventoriesNotLinkedToJob.IsLastPage;
            // The logged count is the number of records in this page only, not the total number of
            // matches.
            Logger.Info(x => x.Message("Returning [{0}] matching agent inventory records", response.Result.UnassignedAgentInventories.Count));
            return response;
        }
        
        /// <summary>
        /// Returns one page of agent inventory records that are available for a CTC movement,
        /// flattened into AgentInventoryForCtcMovementDto objects.
        /// </summary>
        [TransactionScopeRequired]
        public GetAvailableAgentInventoryRecordsForCtcMovementResponse GetAvailableAgentInventoryRecordsForCtcMovement(GetAvailableAgentInventoryRecordsForCtcMovementRequest request)
        {
            Logger.Debug(x => x.Message("Received request to {0}", "GetAvailableAgentInventoryRecordsForCtcMovement"));
            var sequoiaQuery = request.SequoiaQuery.ToDomain();
            
            Logger.Debug(x => x.Message("Invoking Agent inventory data provider to {0}", "GetAvailableAgentInventoryRecordsForCtcMovement"));
            // At trace level the full query is logged as indented JSON, which helps when
            // reproducing a search.
            Logger.Trace(x => x.Message("Invoking data provider to {0} with the following Sequoia query: {1}", "GetAvailableAgentInventoryRecordsForCtcMovement", request.SequoiaQuery.ToJsonString(true)));
            var data = m_AgentInventoryDataProvider.GetAvailableAgentInventoryRecordsForCtcMovement(sequoiaQuery, request.NextPage);
            
            // A null result and an empty page are handled the same way. The response reports
            // IsLastPage = true so that a paging caller stops, and AvailableAgentInventoryRecords
            // is never assigned.
            if (data == null || !data.UnassignedAgentInventoryRecords.Any())
            {
                Logger.Debug(x => x.Message("No Unassigned agent inventory record For NCTS results found"));
                return new GetAvailableAgentInventoryRecordsForCtcMovementResponse { IsLastPage = true};
            }
            
            var resultList = new List<Service.Contracts.AgentInventoryService.Dto.AgentInventoryForCtcMovementDto>();
            
            foreach (var unassignedAgentInventory in data.UnassignedAgentInventoryRecords)
            {
                // Several fields are renamed on the way through: Airport comes from
                // AirportOfArrival, Shed from ShedCode, AirWaybillSplitReference from Split and
                // PiecesExpected from Pkgs.
                var dataDto = new Service.Contracts.AgentInventoryService.Dto.AgentInventoryForCtcMovementDto
                {
                    Origin = unassignedAgentInventory.AirportOfOrigin,
                    Destination = unassignedAgentInventory.AirportOfDestination,
                    Shed = unassignedAgentInventory.ShedCode,
                    Airport = unassignedAgentInventory.AirportOfArrival,
                    AgentInventoryId = unassignedAgentInventory.AgentInventoryId,
                    AirWaybillHouse = unassignedAgentInventory.AirWaybillHouse,
                    AirWaybillSplitReference = unassignedAgentInventory.Split,
                    GrossWeight = unassignedAgentInventory.GrossWeight,
                    PiecesExpected = unassignedAgentInventory.Pkgs,
                    JobReference = unassignedAgentInventory.JobReference
                };
                // Prefix and master are not stored separately on the data record. They are split
                // out of the combined AirWaybillMaster string and stay unset when that string
                // cannot be split.
                SetAirWaybillPrefixAndMaster(dataDto, unassignedAgentInventory);
                resultList.Add(dataDto);
            }
            
            return new GetAvailableAgentInventoryRecordsForCtcMovementResponse
            {
                IsLastPage = data.IsLastPage,
                AvailableAgentInventoryRecords = resultList
            };
        }
        
        /// <summary>
        /// Collects the EntityId of every associated consignment and hands the whole list, along
        /// with the new AWB prefix, to the data provider in a single call.
        /// </summary>
        [TransactionScopeRequired]
        public UpdatePrefixOfLegacyAgentInventoryConsignmentsResponse UpdatePrefixOfLegacyAgentInventoryConsignments(UpdatePrefixOfLegacyAgentInventoryConsignmentsRequest request)
        {
            Logger.Debug(x => x.Message("Count of inverntory ids: {0}, new prefix value {1}",
                    request.AssociatedQuanebexConsigments.Count, 
                    request.NewAwbPrefix
                    ));
            var inventoryIds = request.AssociatedQuanebexConsigments.Select(x => x.EntityId).ToList();
            m_AgentInventoryDataProvider.UpdatePrefixOfLegacyAgentInventoryConsignments(inventoryIds, request.NewAwbPrefix);
            Logger.Debug(x => x.Message("UpdatePrefixOfLegacyAgentInventoryConsignments call completed"));
            return new UpdatePrefixOfLegacyAgentInventoryConsignmentsResponse();
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Splits a combined air waybill string at its first hyphen. For example, "123-4567" gives
        /// prefix "123" and master "4567", and "12-34-56" gives prefix "12" and master "34-56". On
        /// every early return the dto's prefix and master stay untouched.
        /// </summary>
        private void SetAirWaybillPrefixAndMaster(Service.Contracts.AgentInventoryService.Dto.AgentInventoryForCtcMovementDto dto, IAgentInventoryRecordForCtcMovementData unassignedAgentInventory)
        {
            if (string.IsNullOrEmpty(unassignedAgentInventory.AirWaybillMaster))
            {
                Logger.Debug("No Air Waybill data set");
                return;
            }
            var indexOf = unassignedAgentInventory.AirWaybillMaster.IndexOf('-');
            // A value with no hyphen, such as "1234567", is logged as a warning and skipped, not
            // rejected.
            if (indexOf == -1)
            {
                Logger.Warn(x => x.Message("Badly formatted air waybill {0}. The air waybill should contain a '-' between AWB Prefix and Master", unassignedAgentInventory.AirWaybillMaster));
                return;
            }
            // The prefix part may be empty, as with "-4567". That case passes every check and sets
            // an empty prefix.
            var awbPrefix = unassignedAgentInventory.AirWaybillMaster.Substring(0, indexOf);
            var master = unassignedAgentInventory.AirWaybillMaster.Substring(indexOf + 1);
            // A trailing hyphen, as in "123-", leaves an empty master. The value is then treated
            // as badly formatted, and neither part is set.
            if (string.IsNullOrEmpty(master))
            {
                Logger.Warn(x => x.Message("Badly formatted air waybill {0}. The AWB does not contains the Master Air Waybill segment", unassignedAgentInventory.AirWaybillMaster));
                return;
            }
            dto.AirWaybillPrefix = awbPrefix;
            dto.AirWaybillMaster = master;
        }

        /// <summary>
        /// Reads the caller's credential from the WCF operation context using the domain entities
        /// provider. A missing credential is logged at debug level and returned as null, so callers
        /// must check for null.
        /// </summary>
        private Common.Domain.Entities.Identity.ICredential GetCredentialFromOperationContext(OperationContext context)
        {
            var credential = context.GetCredential(m_DomainEntitiesProvider);
            if (credential == null)
            {
                Logger.Debug("Credentials could not be found in the request headers.");
            }
            return credential;
        }
        #endregion
    }
}
