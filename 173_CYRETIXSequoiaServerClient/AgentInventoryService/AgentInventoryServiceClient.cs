/*
 * Client-side proxy for the agent inventory service that turns domain-level calls into service
 * requests and maps responses back to domain objects. Every method opens a fresh disposable proxy
 * from the ServiceClient base, makes one service call inside a using block and disposes the
 * wrapper on return or exception. The lookups map the returned DTO through AgentInventoryDtoMapper
 * with the stored domain entities provider, so they need a constructor that supplies one. The
 * summary call passes contract types straight through.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Server.Client.AgentInventoryService
{
    public class AgentInventoryServiceClient : ServiceClient<IAgentInventoryService>, IAgentInventoryServiceClient
    {
        /// <summary>
        /// Shared by all instances; GetCurrentMethod().DeclaringType resolves to
        /// AgentInventoryServiceClient, so log entries are tagged with this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Set only by the two constructors that take a provider and never changed afterwards;
        /// otherwise it stays null, and the air waybill lookups reject that through
        /// Check.ObjectNotNull before contacting the service.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Passes the credential to the base client but leaves the provider null; use the
        /// four-argument overload when domain lookups are needed.
        /// </summary>
        public AgentInventoryServiceClient(string configurationEndPointName, ICredential credential)
            : base(configurationEndPointName, credential)
        {
            Logger.Debug(x => x.Message("Creating a new AgentInventoryServiceClient using endpoint name:[{0}]", configurationEndPointName));
        }

        /// <summary>
        /// Uses the base constructor without a credential; the provider remains null.
        /// </summary>
        public AgentInventoryServiceClient(string configurationEndPointName)
            : base(configurationEndPointName)
        {
            Logger.DebugFormat("Creating a new AgentInventoryServiceClient using endpoint name:[{0}]", configurationEndPointName);
        }

        /// <summary>
        /// Chains to the endpoint-only constructor so the creation message is logged once, then
        /// stores the provider.
        /// </summary>
        public AgentInventoryServiceClient(string configurationEndPointName, IDomainEntitiesProvider domainEntitiesProvider)
            : this(configurationEndPointName)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// Chains to the credential constructor, which does the logging, then stores the provider
        /// used when mapping DTOs to domain entities.
        /// </summary>
        public AgentInventoryServiceClient(string configurationEndPointName, ICredential credential, IDomainEntitiesProvider domainEntitiesProvider)
            : this(configurationEndPointName, credential)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// Returns the service's summary response as received, with no domain mapping, so it works
        /// whether or not a provider was supplied.
        /// </summary>
        public GetAgentInventorySummaryResponse GetAgentInventories(GetAgentInventorySummaryRequest request)
        {
            using (ServiceClientWrapper<IAgentInventoryService> wrapper = GetDisposableProxy())
            {
                return wrapper.Channel.GetAgentInventories(request);
            }
        }

        /// <summary>
        /// Looks up one inventory by shed, airport and air waybill parts: mawp and mawn become
        /// MasterPrefix and MasterNumber, split becomes SplitReference and agent becomes
        /// NominatedAgent.
        /// </summary>
        public IAgentInventory GetAgentInventory(string shed, string airport, string mawp, string mawn, string house, string split, string agent)
        {
            // Fails before any service call if this client was built without a domain entities
            // provider, because the mapper below needs it.
            Check.ObjectNotNull(m_DomainEntitiesProvider, "m_DomainEntitiesProvider");

            using (ServiceClientWrapper<IAgentInventoryService> wrapper = GetDisposableProxy())
            {
                GetAgentInventoryResponse response = wrapper.Channel.GetAgentInventory(new GetAgentInventoryRequest
                {
                    Shed = shed,
                    Airport = airport,
                    MasterPrefix = mawp,
                    MasterNumber = mawn,
                    House = house,
                    SplitReference = split,
                    NominatedAgent = agent
                });

                // Both the response and its AgentInventory are checked, so an empty reply yields
                // null instead of an exception.
                if (response != null && response.AgentInventory != null)
                {
                    return AgentInventoryDtoMapper.ToDomain(response.AgentInventory, m_DomainEntitiesProvider);
                }

                return null;
            }
        }

        /// <summary>
        /// Same request fields, provider check and null handling as GetAgentInventory; it differs
        /// only in calling the service's GetAgentInventoryNoLock operation.
        /// </summary>
        public IAgentInventory GetAgentInventoryNoLock(string shed, string airport, string mawp, string mawn, string house, string split, string agent)
        {
            Check.ObjectNotNull(m_DomainEntitiesProvider, "m_DomainEntitiesProvider");

            using (ServiceClientWrapper<IAgentInventoryService> wrapper = GetDisposableProxy())
            {
                GetAgentInventoryResponse response = wrapper.Channel.GetAgentInventoryNoLock(new GetAgentInventoryRequest
                {
                    Shed = shed,
                    Airport = airport,
                    MasterPrefix = mawp,
                    MasterNumber = mawn,
                    House = house,
                    SplitReference = split,
                    NominatedAgent = agent
                });

                if (response != null && response.AgentInventory != null)
                {
                    return AgentInventoryDtoMapper.ToDomain(response.AgentInventory, m_DomainEntitiesProvider);
                }

                return null;
            }
        }

        /// <summary>
        /// Looks up by primary key through a separate service operation and maps with whatever
        /// provider is stored, without the provider check the other lookups perform.
        /// </summary>
        public IAgentInventory GetAgentInventory(Guid primaryKey)
        {
            using (ServiceClientWrapper<IAgentInventoryService> wrapper = GetDisposableProxy())
            {
                GetAgentInventoryByPrimaryKeyResponse response = wrapper.Channel.GetAgentInventoryByPrimaryKey(new GetAgentInventoryByPrimaryKeyRequest
                {
                    AgentInventoryId = primaryKey
                });

                // A response whose AgentInventory is null gives null; otherwise the DTO is mapped
                // to a domain entity.
                return response.AgentInventory == null ? null : AgentInventoryDtoMapper.ToDomain(response.AgentInventory, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Converts the domain entity to its DTO with AgentInventoryDtoMapper and sends it in one
        /// update request; nothing is returned to the caller.
        /// </summary>
        public void UpdateAgentInventory(IAgentInventory agentInventoryToUpdate)
        {
            using (ServiceClientWrapper<IAgentInventoryService> wrapper = GetDisposableProxy())
            {
                wrapper.Channel.UpdateAgentInventory(new UpdateAgentInventoryRequest { AgentInventoryRecord = AgentInventoryDtoMapper.ToDto(agentInventoryToUpdate) });
            }
        }

        /// <summary>
        /// Fetches one page of inventories not linked to a job. The query is converted to its DTO,
        /// nextPage is sent as given, and the response's Result is mapped back to a domain result
        /// inside the using block.
        /// </summary>
        public FindAgentInventoriesNotLinkedToJobResult FindAgentInventoriesNotLinkedToJob(ISequoiaQuery query, int nextPage)
        {
            using (ServiceClientWrapper<IAgentInventoryService> wrapper = GetDisposableProxy())
            {
                return
                    FindAgentInventoryNotLinkedToJobResultDtoMapper.ToDomain(
                        wrapper.Channel.FindAgentInventoriesNotLinkedToJob(new FindAgentInventoriesNotLinkedToJobRequest()
                        {
                            SequoiaQuery = SequoiaQueryDtoMapper.ToDto(query),
                            NextPage = nextPage
                        }).Result);
            }
        }

        /// <summary>
        /// Requests one page of inventory records available for CTC movement and copies each
        /// returned DTO field by field into an AgentInventoryForCtcMovement.
        /// </summary>
        public GetAvailableAgentInventoryRecordsForCtcMovementResult GetAvailableAgentInventoryRecordsForCtcMovement(ISequoiaQuery query, int nextPage)
        {
            using (ServiceClientWrapper<IAgentInventoryService> wrapper = GetDisposableProxy())
            {
                GetAvailableAgentInventoryRecordsForCtcMovementResponse response = wrapper.Channel.
                    GetAvailableAgentInventoryRecordsForCtcMovement(new GetAvailableAgentInventoryRecordsForCtcMovementRequest
                    {
                        SequoiaQuery = SequoiaQueryDtoMapper.ToDto(query),
                        NextPage = nextPage
                    });

                // A null record list becomes an empty list, so callers can always enumerate
                // AvailableAgentInventoryRecords; for example, a reply with IsLastPage true and no
                // records gives IsLastPage true and a count of zero.
                return new GetAvailableAgentInventoryRecordsForCtcMovementResult
                           {
                               IsLastPage = response.IsLastPage,
                               AvailableAgentInventoryRecords = response.AvailableAgentInventoryRecords == null
                                                                    ? new List<AgentInventoryForCtcMovement>()
                                                                    : response.AvailableAgentInventoryRecords.Select(dto => new AgentInventoryForCtcMovement
                                                                                                                      {
                                                                                                                          AgentInventoryId = dto.AgentInventoryId,
                                                                                                                          Shed = dto.Shed,
                                                                                                                          Airport = dto.Airport,
                                                                                                                          AirWaybillPrefix = dto.AirWaybillPrefix,
                                                                                                                          AirWaybillMaster = dto.AirWaybillMaster,
                                                                                                                          AirWaybillHouse = dto.AirWaybillHouse,
                                                                                                                          AirWaybillSplitReference = dto.AirWaybillSplitReference,
                                                                                                                          Destination = dto.Destination,
                                                                                                                          Origin = dto.Origin,
                                                                                                                          JobReference = dto.JobReference,
                                                                                                                          PiecesExpected = dto.PiecesExpected,
                                                                                                                          GrossWeight = dto.GrossWeight
                                                                                                                      })
                                                                                                      .ToList()
                           };
            }
        }

        /// <summary>
        /// Sends the identifiers and the new prefix in one request. A null list is passed on as
        /// null; otherwise each identifier is converted with EntityIdentifierDtoMapper, keeping
        /// order and count.
        /// </summary>
        public void UpdatePrefixOfLegacyAgentInventoryConsignments(IList<IEntityIdentifier> associatedQuanebexConsigments, string newAwbPrefix)
        {
            using (ServiceClientWrapper<IAgentInventoryService> wrapper = GetDisposableProxy())
            {
                wrapper.Channel.UpdatePrefixOfLegacyAgentInventoryConsignments(new UpdatePrefixOfLegacyAgentInventoryConsignmentsRequest
                {
                    AssociatedQuanebexConsigments = associatedQuanebexConsigments == null
                                                    ? null
                                                    : associatedQuanebexConsigments.Select(x => EntityIdentifierDtoMapper.ToDto(x)).ToList(),
                    NewAwbPrefix = newAwbPrefix
                });
            }
        }
    }
}
