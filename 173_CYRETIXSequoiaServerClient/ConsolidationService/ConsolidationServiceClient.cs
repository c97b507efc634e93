/*
 * Client-side wrapper for the remote consolidation service. Each public method opens its own
 * disposable proxy from GetDisposableProxy, turns its domain arguments into request DTOs with the
 * mapper classes, and makes exactly one call on the channel. It then maps any response back into
 * domain objects, using the IDomainEntitiesProvider passed to the constructor. Apart from that
 * provider and the static logger, no state is kept between calls, so the methods can be called in
 * any order. The methods differ in how they treat a missing response: some return null, some
 * return an empty list, and some read the response without checking it.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.Task;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace CYRETIX.Sequoia.Server.Client.ConsolidationService
{
    public class ConsolidationServiceClient : ServiceClient<IConsolidationService>, IConsolidationServiceClient
    {
        /// <summary>
        /// One logger is shared by every instance. It is keyed to the declaring type, which is
        /// found at runtime through reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Stored exactly as given, with no null check, and passed into every DTO-to-domain mapping
        /// below.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// The endpoint name selects a configured endpoint in the base ServiceClient. This overload
        /// passes no credential; the other overload forwards one to the base class.
        /// </summary>
        public ConsolidationServiceClient(string configurationEndPointName, IDomainEntitiesProvider domainEntitiesProvider)
            : base(configurationEndPointName)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;

            Logger.DebugFormat("Creating a new ConsolidationService using endpoint name:[{0}]", configurationEndPointName);
        }

        /// <summary>
        /// Same as the first constructor, except that the credential goes to the base ServiceClient
        /// together with the endpoint name.
        /// </summary>
        public ConsolidationServiceClient(string configurationEndPointName, ICredential credential,
            IDomainEntitiesProvider domainEntitiesProvider)
            : base(configurationEndPointName, credential)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;

            Logger.DebugFormat("Creating a new ConsolidationService using endpoint name:[{0}]", configurationEndPointName);
        }

        /// <summary>
        /// Get a consolidation
        /// </summary>
        public IConsolidation GetConsolidation(IEntityIdentifier entityIdentifier)
        {
            // The using block disposes the proxy when the method ends, including when the channel
            // call throws. Every method below follows this pattern, so no proxy outlives a single
            // call.
            using (ServiceClientWrapper<IConsolidationService> clientProxy = GetDisposableProxy())
            {
                var response = clientProxy.Channel.GetConsolidation(new GetConsolidationRequest
                {
                    EntityIdentifier = EntityIdentifierDtoMapper.ToDto(entityIdentifier)
                });

                // Returns null both when the service sends no response and when the response
                // carries no consolidation, so callers must handle null for a missing record.
                return response != null && response.Consolidation != null
                    ? ConsolidationDtoMapper.ToDomain(response.Consolidation, m_DomainEntitiesProvider) : null;
            }
        }

        /// <summary>
        /// Get a consolidation
        /// </summary>
        public IConsolidation GetConsolidation(ISequoiaQuery sequoiaQuery)
        {
            using (ServiceClientWrapper<IConsolidationService> clientProxy = GetDisposableProxy())
            {
                // Same flow as the identifier overload, but the query is mapped with
                // SequoiaQueryDtoMapper and sent through a different operation.
                var response = clientProxy.Channel.GetConsolidationBySequoiaQuery(new GetConsolidationByQueryRequest
                {
                    Query = SequoiaQueryDtoMapper.ToDto(sequoiaQuery)
                });

                // As in the identifier overload, a null response or a null Consolidation both give
                // null.
                return response != null && response.Consolidation != null 
                    ? ConsolidationDtoMapper.ToDomain(response.Consolidation, m_DomainEntitiesProvider):null;
            }
        }

        /// <summary>
        /// Get consolidation configuration for a given site
        /// </summary>
        public IConsolidationConfiguration GetConfiguration(IEntityIdentifier siteIdentifier)
        {
            using (ServiceClientWrapper<IConsolidationService> clientProxy = GetDisposableProxy())
            {
                // The identifier is sent as the site identifier, and the result is the
                // configuration for that site.
                var response = clientProxy.Channel.GetConfiguration(new GetConfigurationRequest
                    {
                        SiteIdentifier = EntityIdentifierDtoMapper.ToDto(siteIdentifier)
                    });
                // A null response or a null ConsolidationConfiguration both give null. Otherwise
                // the configuration mapper builds the domain object using the entities provider.
                return response != null && response.ConsolidationConfiguration != null 
                    ? ConsolidationConfigurationDtoMapper.ToDomain(response.ConsolidationConfiguration, m_DomainEntitiesProvider)
                    : null;
            }
        }

        /// <summary>
        /// Prints manifest for a consolidation
        /// </summary>
        public void PrintManifest(IEntityIdentifier consolidationIdentifier)
        {
            using (ServiceClientWrapper<IConsolidationService> clientProxy = GetDisposableProxy())
            {
                // This call returns nothing and no response is read, so the only failure a caller
                // sees is an exception from the channel.
                clientProxy.Channel.PrintManifest(new PrintManifestRequest
                {
                    ConsolidationIdentifier = EntityIdentifierDtoMapper.ToDto(consolidationIdentifier),
                });
            }
        }

        /// <summary>
        /// Generates manifest for a consolidation
        /// </summary>
        public void GenerateManifest(IEntityIdentifier consolidationIdentifier)
        {
            using (ServiceClientWrapper<IConsolidationService> clientProxy = GetDisposableProxy())
            {
                // Fire-and-call like PrintManifest: the request carries only the consolidation
                // identifier and nothing comes back.
                clientProxy.Channel.GenerateManifest(new GenerateManifestRequest
                {
                    ConsolidationIdentifier = EntityIdentifierDtoMapper.ToDto(consolidationIdentifier),
                });
            }
        }

        /// <summary>
        /// Returns the community transit lookup for a consolidation, mapped to its domain form.
        /// </summary>
        public ICommunityTransitLookup GetCtStatus(IEntityIdentifier consolidationIdentifier)
        {
            using (ServiceClientWrapper<IConsolidationService> clientProxy = GetDisposableProxy())
            {
                var response = clientProxy.Channel.GetCtStatus(new GetCtStatusRequest
                    {
                        ConsolidationIdentifier = EntityIdentifierDtoMapper.ToDto(consolidationIdentifier)
                    });
                return response?.CommunityTransitLookup?.ToDomain(m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Prints ocean manifest for a consolidation
        /// </summary>
        public void PrintOceanConsolidationManifest(IEntityIdentifier consolidationIdentifier)
        {
            using (ServiceClientWrapper<IConsolidationService> clientProxy = GetDisposableProxy())
            {
                // Same request shape as PrintManifest, but it calls the ocean-specific operation.
                clientProxy.Channel.PrintOceanConsolidationManifest(new PrintOceanConsolidationManifestRequest
                {
                    ConsolidationIdentifier = EntityIdentifierDtoMapper.ToDto(consolidationIdentifier),
                });
            }
        }

        /// <summary>
        /// Generates ocean consolidation manifest
        /// </summary>
        public void GenerateOceanConsolidationManifest(IEntityIdentifier consolidationIdentifier)
        {
            using (ServiceClientWrapper<IConsolidationService> clientProxy = GetDisposableProxy())
            {
                // Same request shape as GenerateManifest, but it calls the ocean-specific
                // operation.
                clientProxy.Channel.GenerateOceanConsolidationManifest(new GenerateOceanConsolidationManifestRequest
                {
                    ConsolidationIdentifier = EntityIdentifierDtoMapper.ToDto(consolidationIdentifier),
                });
            }
        }

        /// <summary>
        /// Sends only the identifier of the saved consolidation to the service. Nothing is
        /// returned.
        /// </summary>
        public void AfterConsolidationSaved(IEntityIdentifier consolidationIdentifier)
        {
            using (ServiceClientWrapper<IConsolidationService> clientProxy = GetDisposableProxy())
            {
                clientProxy.Channel.AfterConsolidationSaved(new AfterConsolidationSavedRequest
                {
                    ConsolidationIdentifier = EntityIdentifierDtoMapper.ToDto(consolidationIdentifier),
                });
            }
        }

        /// <summary>
        /// Sends the whole consolidation and returns the consolidation the service reports as
        /// created, mapped back to a domain object.
        /// </summary>
        public IConsolidation CreateConsolidation(IConsolidation consolidation)
        {
            using (ServiceClientWrapper<IConsolidationService> clientProxy = GetDisposableProxy())
            {
                var response = clientProxy.Channel.CreateConsolidation(new CreateConsolidationRequest
                {
                    ConsolidationToCreate = consolidation.ToDto()
                });
                // The response itself is not null-checked here, unlike in the Get methods. Only a
                // null CreatedConsolidation is turned into a null result.
                return response.CreatedConsolidation?.ToDomain(m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// The whole consolidation is mapped with its ToDto extension and sent. Nothing comes back,
        /// so any changes the service makes are not reflected in the caller's object.
        /// </summary>
        public void UpdateConsolidation(IConsolidation consolidation)
        {
            using (ServiceClientWrapper<IConsolidationService> clientProxy = GetDisposableProxy())
            {
                clientProxy.Channel.UpdateConsolidation(new UpdateConsolidationRequest
                {
                    ConsolidationToUpdate = consolidation.ToDto()
                });
            }
        }

        /// <summary>
        /// Matches on a master string and a consolidation type. Both are placed in the request as
        /// given, and the type is mapped with its ToDto extension.
        /// </summary>
        public IList<IConsolidation> GetFinalisableConsolidations(string master, IConsolidationTypeLookup consolidationType)
        {
            using (ServiceClientWrapper<IConsolidationService> clientProxy = GetDisposableProxy())
            {
                var response = clientProxy.Channel.GetFinalisableConsolidations(new GetFinalisableConsolidationsRequest
                {
                    MasterToMatchOn = master,
                    ConsolidationTypeToMatchOn = consolidationType.ToDto()
                });
                // A null FinalisableConsolidations list becomes an empty list, so callers get an
                // empty list rather than null when that field is null. The response object itself
                // is not null-checked.
                return response.FinalisableConsolidations?.Select(x => x.ToDomain(m_DomainEntitiesProvider)).ToList()
                    ?? new List<IConsolidation>();
            }
        }

        public void DeleteConsolidation(IEntityIdentifier consolidationIdentifier)
        {
            using (ServiceClientWrapper<IConsolidationService> clientProxy = GetDisposableProxy())
            {
                clientProxy.Channel.DeleteConsolidation(new DeleteConsolidationRequest
                {
                    ConsolidationIdentifier = EntityIdentifierDtoMapper.ToDto(consolidationIdentifier),
                });
            }
        }

        /// <summary>
        /// Both identifiers are mapped with the ToDto extension rather than the static
        /// EntityIdentifierDtoMapper used elsewhere, and are sent in one request.
        /// </summary>
        public void LinkShipmentToConsolidation(IEntityIdentifier shipmentIdentifier, IEntityIdentifier consolidationIdentifier)
        {
            using (ServiceClientWrapper<IConsolidationService> clientProxy = GetDisposableProxy())
            {
                clientProxy.Channel.LinkShipmentToConsolidation(new LinkShipmentToConsolidationRequest
                {
                    ShipmentIdentifier = shipmentIdentifier.ToDto(),
                    ConsolidationIdentifier = consolidationIdentifier.ToDto()
                });
            }
        }

        public void FinaliseConsolidation(IEntityIdentifier consolidationIdentifier)
        {
            using (ServiceClientWrapper<IConsolidationService> clientProxy = GetDisposableProxy())
            {
                // Only the identifier is sent. Nothing is returned, so the caller learns of a
                // failure only through an exception.
                clientProxy.Channel.FinaliseConsolidation(new FinaliseConsolidationRequest
                {
                    ConsolidationIdentifier = EntityIdentifierDtoMapper.ToDto(consolidationIdentifier),
                });
            }
        }

        public void AfterConsolidationMucrClosed(IEntityIdentifier consolidationIdentifier)
        {
            using (ServiceClientWrapper<IConsolidationService> clientProxy = GetDisposableProxy())
            {
                // Called with the consolidation identifier once its MUCR is closed. Nothing is
                // returned.
                clientProxy.Channel.AfterConsolidationMucrClosed(new AfterConsolidationMucrClosedRequest
                {
                    ConsolidationIdentifier = EntityIdentifierDtoMapper.ToDto(consolidationIdentifier),
                });
            }
        }

        public void CloseConsolidationMucr(IEntityIdentifier consolidationIdentifier)
        {
            using (ServiceClientWrapper<IConsolidationService> clientProxy = GetDisposableProxy())
            {
                // Sends a request to close the consolidation's MUCR. Nothing is returned.
                clientProxy.Channel.CloseConsolidationMucr(new CloseConsolidationMucrRequest
                {
                    ConsolidationIdentifier = EntityIdentifierDtoMapper.ToDto(consolidationIdentifier),
                });
            }
        }

        /// <summary>
        /// Paged lookup: nextPage is passed through unchanged, and the response's IsLastPage flag
        /// tells the caller whether to ask for another page.
        /// </summary>
        public GetAvailableConsolidationsForCtcMovementResult GetAvailableConsolidationsForCtcMovement(ISequoiaQuery query, int nextPage)
        {
            using (ServiceClientWrapper<IConsolidationService> clientProxy = GetDisposableProxy())
            {
                var response = clientProxy.Channel.GetAvailableConsolidationsForCtcMovement(new GetAvailableConsolidationsForCtcMovementRequest
                {
                    SequoiaQuery = SequoiaQueryDtoMapper.ToDto(query),
                    NextPage = nextPage
                });
                // The result is always a new object. For example, a response with IsLastPage true
                // and no UnassignedConsolidations gives IsLastPage true and an empty list. The
                // response itself is read without a null check.
                return new GetAvailableConsolidationsForCtcMovementResult
                {
                    IsLastPage = response.IsLastPage,
                    UnassignedConsolidations = response.UnassignedConsolidations?.Select(dto => new ConsolidationForCtcMovement
                    {
                        Destination = dto.Destination,
                        Origin = dto.Origin,
                        ConsolidationId = dto.ConsolidationId,
                        ConsolidationReference = dto.ConsolidationReference,
                        ConsolidationType = dto.ConsolidationType,
                        House = dto.House,
                        InternalReference = dto.InternalRef,
                        Master = dto.Master,
                        VehicleVessel = dto.VehicleVessel
                    }).ToList() ?? new List<ConsolidationForCtcMovement>()
                };
            }
        }

        /// <summary>
        /// Copies the payload's ten fields one-to-one into the request. The payload is dereferenced
        /// directly, with no null check.
        /// </summary>
        public void ProcessConsolidationFinalisationFailure(ProcessConsolidationFinalisationFailurePayload payload)
        {
            using (ServiceClientWrapper<IConsolidationService> clientProxy = GetDisposableProxy())
            {
                clientProxy.Channel.ProcessConsolidationFinalisationFailure(new ProcessConsolidationFinalisationFailureRequest
                {
                    Ucr = payload.Ucr,
                    Mucr = payload.Mucr,
                    ReceivedTime = payload.ReceivedTime,
                    ResponseType = payload.ResponseType,
                    Errors = payload.Errors,
                    MessageCode = payload.MessageCode,
                    ActionCode = payload.ActionCode,
                    MovementReference = payload.MovementReference,
                    OperationType = payload.OperationType,
                    LatestMessageLogId = payload.LatestMessageLogId
                });
            }
        }

        public IList<IConsignmentTaskStatus> GetConsolidationTasks(IEntityIdentifier consolidationIdentifier)
        {
            using (ServiceClientWrapper<IConsolidationService> clientProxy = GetDisposableProxy())
            {
                // Returns the task statuses for a consolidation, each mapped to a domain object.
                var consignmentTaskResponse = 
                    clientProxy.Channel.GetConsolidationTasks(
                        new GetConsolidationTasksRequest
                            {
                                ConsolidationIdentifier = EntityIdentifierDtoMapper.ToDto(consolidationIdentifier)
                            });

                // A null response or a null ConsignmentTasks both give an empty list. The ?.
                // before Select also skips the ToList when the tasks are null.
                return consignmentTaskResponse?.ConsignmentTasks
                    ?.Select(x => x.ToDomain(m_DomainEntitiesProvider))
                    .ToList()
                    ?? new List<IConsignmentTaskStatus>();
            }
        }

        /// <summary>
        /// Same mapping and empty-list fallback as GetConsolidationTasks, but the lookup is keyed
        /// by a shipment identifier.
        /// </summary>
        public IList<IConsignmentTaskStatus> GetConsolidationTasksForShipment(IEntityIdentifier shipmentIdentifier)
        {
            using (ServiceClientWrapper<IConsolidationService> clientProxy = GetDisposableProxy())
            {
                var response =
                    clientProxy.Channel.GetConsolidationTasksForShipment(
                        new GetConsolidationTasksForShipmentRequest
                        {
                            ShipmentIdentifier = EntityIdentifierDtoMapper.ToDto(shipmentIdentifier)
                        });

                return response?.ConsignmentTasks
                    ?.Select(x => x.ToDomain(m_DomainEntitiesProvider))
                    .ToList()
                    ?? new List<IConsignmentTaskStatus>();
            }
        }

        public void LinkIcsDeclarationToConsolidation(IEntityIdentifier shipmentIdentifier, IEntityIdentifier icsDeclarationIdentifier)
        {
            using (ServiceClientWrapper<IConsolidationService> clientProxy = GetDisposableProxy())
            {
                // The first argument fills the request's ConsolidationIdentifier and the second
                // fills IcsDeclarationIdentifier.
                clientProxy.Channel.LinkIcsDeclarationToConsolidation(new LinkIcsDeclarationToConsolidationRequest
                {
                    ConsolidationIdentifier = EntityIdentifierDtoMapper.ToDto(shipmentIdentifier),
                    IcsDeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(icsDeclarationIdentifier)
                });
            }
        }

        public IEntityIdentifier GetConsolidationLinkedToIcsDeclaration(IEntityIdentifier icsDeclarationIdentifier)
        {
            using (ServiceClientWrapper<IConsolidationService> clientProxy = GetDisposableProxy())
            {
                // Gives null when there is no response or the response has no
                // ConsolidationIdentifier. Otherwise it returns the linked consolidation's
                // identifier, mapped back to a domain identifier.
                return clientProxy.Channel.GetConsolidationLinkedToIcsDeclaration(
                    new GetConsolidationLinkedToIcsDeclarationRequest {IcsDeclarationIdentifier = icsDeclarationIdentifier.ToDto()})
                    ?.ConsolidationIdentifier?.ToDomain(m_DomainEntitiesProvider);
            }
        }

        public void UnlinkIcsDeclarationFromConsolidation(IEntityIdentifier icsDeclarationIdentifier)
        {
            using (ServiceClientWrapper<IConsolidationService> clientProxy = GetDisposableProxy())
            {
                // Only the declaration identifier is sent, and nothing is returned.
                clientProxy.Channel.UnlinkIcsDeclarationFromConsolidation(
                    new UnlinkIcsDeclarationFromConsolidationRequest {IcsDeclarationIdentifier = icsDeclarationIdentifier.ToDto()});
            }
        }
    }

    /// <summary>
    /// Holds one page of consolidations available for a CTC movement, together with a flag that
    /// tells the caller whether more pages follow.
    /// </summary>
    public class GetAvailableConsolidationsForCtcMovementResult
    {
        public bool IsLastPage { get; set; }
        /// <summary>
        /// When built by GetAvailableConsolidationsForCtcMovement this list is never null, because
        /// a missing list is replaced with an empty one.
        /// </summary>
        public IList<ConsolidationForCtcMovement> UnassignedConsolidations { get; set; }
    }
}
