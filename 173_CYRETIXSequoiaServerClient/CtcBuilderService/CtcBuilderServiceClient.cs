using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcBuilderService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CtcBuilderService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Arrival;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.UnloadingRemarks;

namespace CYRETIX.Sequoia.Server.Client.CtcBuilderService
{
    public class CtcBuilderServiceClient : ServiceClient<ICtcBuilderService>, ICtcBuilderServiceClient
    {
        /// <summary>
        /// One static logger for the type, resolved from the declaring type through reflection and
        /// shared by every instance.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Handed to each DTO-to-domain mapper; stays null when a constructor without a provider
        /// was used.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Uses the named endpoint configuration with no credential and no domain entities
        /// provider.
        /// </summary>
        public CtcBuilderServiceClient(string configurationEndPointName)
            : base(configurationEndPointName)
        {
            Logger.Debug(x => x.Message("Creating a new CTC Builder Service using endpoint name:[{0}]",
                configurationEndPointName));
        }

        /// <summary>
        /// The credential goes to the base class along with the endpoint name; no provider is
        /// stored.
        /// </summary>
        public CtcBuilderServiceClient(string configurationEndPointName, ICredential credential)
            : base(configurationEndPointName, credential)
        {
            Logger.Debug(x => x.Message("Creating a new CTC Builder Service using endpoint name:[{0}]",
                configurationEndPointName));
        }

        /// <summary>
        /// Stores the provider that the response mappers need, without passing a credential.
        /// </summary>
        public CtcBuilderServiceClient(string configurationEndPointName, IDomainEntitiesProvider domainEntitiesProvider)
            : base(configurationEndPointName)
        {
            Logger.Debug(x => x.Message("Creating a new CTC Builder Service using endpoint name:[{0}]",
                configurationEndPointName));

            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// Combines a credential for the base proxy with a provider for the response mapping.
        /// </summary>
        public CtcBuilderServiceClient(string configurationEndPointName, ICredential credential, IDomainEntitiesProvider domainEntitiesProvider)
            : base(configurationEndPointName, credential)
        {
            Logger.Debug(x => x.Message("Creating a new CTC Builder Service using endpoint name:[{0}]",
                configurationEndPointName));

            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// Maps the movement and each associated entity to DTOs before the call, so a null
        /// associatedEntities list fails in Select before anything is sent.
        /// </summary>
        public BuildCtcDeclarationResult BuildNewCtcDeclaration(ICtcMovement ctcMovement, IList<ICtcMovementAssociatedEntity> associatedEntities, string templateName)
        {
            // The using block disposes the proxy once the result is built, and also when the call
            // or the mapping throws.
            using (var serviceClientWrapper = GetDisposableProxy())
            {
                var buildCtcNewDeclarationResponse = serviceClientWrapper.Channel.BuildNewCtcDeclaration(
                    new BuildNewCtcDeclarationRequest
                        {
                            AssociatedMovement = CtcMovementDtoMapper.ToDto(ctcMovement),
                            AssociatedEntities =
                                associatedEntities.Select(identifier => CtcMovementAssociatedEntityDtoMapper.ToDto(identifier)).ToList(),
                            TemplateName = templateName
                        });

                // A null declaration in the response gives a null CtcDeclaration; BuildErrors is
                // copied as returned, so callers read it to learn why nothing was built.
                return new BuildCtcDeclarationResult()
                    {
                        BuildErrors = buildCtcNewDeclarationResponse.BuildErrors,
                        CtcDeclaration = buildCtcNewDeclarationResponse.CtcDeclaration == null
                            ? null
                            : CtcDeclarationDtoMapper.ToDomain(buildCtcNewDeclarationResponse.CtcDeclaration, m_DomainEntitiesProvider)
                    };
            }
        }

        /// <summary>
        /// Sends only the mapped movement and the template name; there are no associated entities
        /// for an arrival.
        /// </summary>
        public BuildCtcArrivalResult BuildCtcArrival(ICtcMovement associatedMovement, string templateName)
        {
            using (var serviceClientWrapper = GetDisposableProxy())
            {
                var buildNewCtcArrivalResponse = serviceClientWrapper.Channel.BuildNewCtcArrival(
                    new BuildNewCtcArrivalRequest
                    {
                        AssociatedMovement = CtcMovementDtoMapper.ToDto(associatedMovement),
                        TemplateName = templateName
                    });

                return new BuildCtcArrivalResult()
                {
                    CtcArrival = CtcArrivalDtoMapper.ToDomain(buildNewCtcArrivalResponse.CtcArrival, m_DomainEntitiesProvider),
                    BuildErrors = buildNewCtcArrivalResponse.BuildErrors
                };
            }
        }

        /// <summary>
        /// Sends only the two reference strings, so no domain entities are mapped on the way out.
        /// </summary>
        public BuildNewCtcUnloadingRemarksResult BuildNewCtcUnloadingRemarks(string traderReference, string movementReferenceNumber)
        {
            using (var serviceClientWrapper = GetDisposableProxy())
            {
                var buildNewCtcUnloadingRemarksResponse = serviceClientWrapper.Channel.BuildNewCtcUnloadingRemarks(
                    new BuildNewCtcUnloadingRemarksRequest()
                        {
                            TraderReference = traderReference,
                            MovementReferenceNumber = movementReferenceNumber
                        });
                // Each entity is mapped on its own, so either can be null while the other is
                // present, depending on what the server returned.
                return new BuildNewCtcUnloadingRemarksResult()
                        {
                            BuildErrors = buildNewCtcUnloadingRemarksResponse.BuildErrors,
                            CtcUnloadingRemarks = buildNewCtcUnloadingRemarksResponse.CtcUnloadingRemarks == null
                                ? null
                                : CtcUnloadingRemarksDtoMapper.ToDomain(buildNewCtcUnloadingRemarksResponse.CtcUnloadingRemarks, m_DomainEntitiesProvider),
                            CtcArrivedDeclaration = buildNewCtcUnloadingRemarksResponse.CtcArrivedDeclaration == null
                                ? null
                                : CtcDeclarationDtoMapper.ToDomain(buildNewCtcUnloadingRemarksResponse.CtcArrivedDeclaration, m_DomainEntitiesProvider)
                        };
            }
        }
    }
}
