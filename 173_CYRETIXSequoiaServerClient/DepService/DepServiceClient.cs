/*
 * Wraps the remote DEP service contract so that callers work with domain objects rather than DTOs.
 * Each public method maps its domain arguments into a request DTO and opens a new disposable proxy
 * from the base ServiceClient. It then makes a single channel call and maps any returned DTO back
 * to a domain entity. No proxy is kept between calls, and the only per-instance state is the
 * domain-entities provider that every DTO-to-domain mapping receives. Lookups and creation return
 * null when the response carries no record instead of throwing.
 */
using System.Reflection;
using System.ServiceModel.Description;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Dep;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.RequestInspector;
using CYRETIX.Sequoia.Service.Contracts.DepService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DepService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.DepService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;

namespace CYRETIX.Sequoia.Server.Client.DepService
{
    public class DepServiceClient : ServiceClient<IDepService>, IDepServiceClient
    {
        /// <summary>
        /// One logger is shared by all instances; inside a static field initializer the current
        /// method is the type initializer, so DeclaringType resolves to DepServiceClient.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Not null-checked here; every DTO-to-domain mapping in this class receives it, so a null
        /// provider only surfaces when a response is mapped.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Builds a client whose base is configured only from the named endpoint, with no explicit
        /// credential.
        /// </summary>
        public DepServiceClient(string configurationEndPointName, IDomainEntitiesProvider domainEntitiesProvider)
            : base(configurationEndPointName)
        {
            Logger.DebugFormat("Creating a new DepService using endpoint name:[{0}]", configurationEndPointName);
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// Same as the other constructor, except the credential is passed to the base along with
        /// the endpoint name.
        /// </summary>
        public DepServiceClient(string configurationEndPointName, ICredential credential, IDomainEntitiesProvider domainEntitiesProvider)
            : base(configurationEndPointName, credential)
        {
            Logger.DebugFormat("Creating a new DepService using endpoint name:[{0}]", configurationEndPointName);
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// Sends the header as a DTO and returns the service's copy mapped back to a domain entity.
        /// Any server-assigned values therefore come back on the returned object, not on the
        /// argument.
        /// </summary>
        public IDepHeader CreateDepHeader(IDepHeader depHeaderToCreate)
        {
            using (var serviceClientProxy = GetDisposableProxy())
            {
                var response = serviceClientProxy.Channel.CreateDepHeader(new CreateDepHeaderRequest()
                                                                       {
                                                                           DepHeader = DepHeaderDtoMappers.ToDto(depHeaderToCreate)
                                                                       });

                // A response without a created header yields null. A null response object itself
                // would throw here, because this method, unlike GetDepHeaderLinkedToDeclaration,
                // does not test it.
                return response.CreatedDepHeader != null
                    ? DepHeaderDtoMappers.ToDomain(response.CreatedDepHeader, m_DomainEntitiesProvider)
                    : null;
            }
        }

        /// <summary>
        /// Fire-and-forget from the caller's side: nothing is returned, so success is known only by
        /// the absence of an exception from the channel call.
        /// </summary>
        public void DeleteDepHeader(IEntityIdentifier depHeaderIdentifier)
        {
            using (var serviceClientProxy = GetDisposableProxy())
            {
                serviceClientProxy.Channel.DeleteDepHeader(new DeleteDepHeaderRequest()
                                                               {
                                                                   DepHeaderIdentifier = EntityIdentifierDtoMapper.ToDto(depHeaderIdentifier)
                                                               });
            }
        }
        /// <summary>
        /// The header is looked up by identifier, and a missing record comes back as null rather
        /// than as an exception.
        /// </summary>
        public IDepHeader GetDepHeader(IEntityIdentifier depHeaderIdentifier)
        {
            using (var serviceClientProxy = GetDisposableProxy())
            {
                var response = serviceClientProxy.Channel.GetDepHeader(new GetDepHeaderRequest()
                                                         {
                                                             DepHeaderIdentifier = EntityIdentifierDtoMapper.ToDto(depHeaderIdentifier)
                                                         });

                return response.DepHeaderRecord != null
                           ? DepHeaderDtoMappers.ToDomain(response.DepHeaderRecord, m_DomainEntitiesProvider)
                           : null;
            }
        }

        /// <summary>
        /// Unlike the other lookups, this one is keyed by raw UCR strings rather than by an entity
        /// identifier. Both strings are copied into the request unchanged, with no trimming or null
        /// check.
        /// </summary>
        public IDepResponse GetResponseToDepArrival(string declarationUcr, string declarationUcrPartNumber)
        {
            using (var serviceClientProxy = GetDisposableProxy())
            {
                var response = serviceClientProxy.Channel.GetResponseToDepArrival(new GetResponseToDepArrivalRequest
                                                                               {
                                                                                   DelcarationUcr = declarationUcr,
                                                                                   DeclarationUcrPartNumber = declarationUcrPartNumber
                                                                               });

                return response.DepResponse != null
                           ? DepResponseDtoMappers.ToDomain(response.DepResponse, m_DomainEntitiesProvider)
                           : null;
                
            }
        }

        /// <summary>
        /// Returns the header linked to the given declaration identifier, or null when there is
        /// none.
        /// </summary>
        public IDepHeader GetDepHeaderLinkedToDeclaration(IEntityIdentifier declarationEntityIdentifier)
        {
            using (var serviceClientProxy = GetDisposableProxy())
            {
                var response = serviceClientProxy.Channel.GetDepHeaderLinkedToDeclaration(new GetDepHeaderLinkedToDeclarationRequest
                                                                       {
                                                                           DeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(declarationEntityIdentifier)
                                                                       });

                // Both a null response and a response without a header give null, so callers
                // cannot tell these two cases apart.
                return response != null && response.DepHeader != null
                    ? DepHeaderDtoMappers.ToDomain(response.DepHeader, m_DomainEntitiesProvider)
                    : null;
            }
        }

        /// <summary>
        /// The status enum value is placed in the request as-is; only the identifier needs a DTO
        /// mapping.
        /// </summary>
        public void UpdateDepStatus(IEntityIdentifier depHeaderIdentifier, DepStatus depStatus)
        {
            using (var serviceClientProxy = GetDisposableProxy())
            {
                serviceClientProxy.Channel.UpdateDepStatus(new UpdateDepStatusRequest()
                                                               {
                                                                   DepStatus = depStatus,
                                                                   DepHeaderIdentifier = EntityIdentifierDtoMapper.ToDto(depHeaderIdentifier),
                                                               });
            }
        }
    }
}
