using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsDeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsDeclarationBuilderService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsDeclarationBuilderService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CdsDeclarationBuilderService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers.SafetyAndSecurity;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;

using StockRemovalDeclarationItemRelationship = CYRETIX.Sequoia.Server.Client.CdsDeclarationBuilderService.StockRemovalDeclarationItemRelationship;

namespace CYRETIX.Sequoia.Server.Client.CdsDeclarationBuilderService
{
    /// <summary>
    ///     A client for communicating with the CDS Builder service
    /// </summary>
    public class CdsDeclarationBuilderServiceClient : ServiceClient<ICdsDeclarationBuilderService>,
        ICdsDeclarationBuilderServiceClient
    {
        /// <summary>
        /// Shared by all instances and named after the declaring type found by reflection, so the
        /// logger category follows the class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService
            (MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Passes only the endpoint name to the base class and logs it at debug level, with the
        /// name as the {0} argument of the message.
        /// </summary>
        public CdsDeclarationBuilderServiceClient(string configurationEndPointName) : base(configurationEndPointName)
        {
            Logger.Debug(LoggingMessage => LoggingMessage.Message("Creating a new CDS Declaration Builder Service" +
                                                                  " using endpoint name:[{0}]",
                configurationEndPointName));
        }

        /// <summary>
        ///     Constructor for the CDS Declaration Builder Service Client
        /// </summary>
        /// <param name="configurationEndPointName"></param>
        /// <param name="credential"></param>
        public CdsDeclarationBuilderServiceClient(string configurationEndPointName, ICredential credential)
            : base(configurationEndPointName, credential)
        {
            Logger.Debug(LoggingMessage => LoggingMessage.Message("Creating a new CDS Declaration Builder Service" +
                                                                  " using endpoint name:[{0}]",
                configurationEndPointName));
        }

        public CdsDeclarationBuilderServiceClient(string configurationEndPointName,
            IDomainEntitiesProvider domainEntitiesProvider) : base(configurationEndPointName)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;

            Logger.Debug(LoggingMessage => LoggingMessage.Message("Creating a new CDS Declaration Builder Service" +
                                                                  " using endpoint name:[{0}]",
                configurationEndPointName));
        }

        /// <summary>
        ///     Constructor for the CDS Declaration Builder Service Client
        /// </summary>
        /// <param name="configurationEndPointName"></param>
        /// <param name="credential"></param>
        public CdsDeclarationBuilderServiceClient(string configurationEndPointName, ICredential credential,
            IDomainEntitiesProvider domainEntitiesProvider)
            : base(configurationEndPointName, credential)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            Logger.Debug(LoggingMessage => LoggingMessage.Message("Creating a new CDS Declaration Builder Service" +
                                                                  " using endpoint name:[{0}]",
                configurationEndPointName));
        }

        /// <summary>
        ///     Calls out to the service to build a new CDS Declaration of a specified type
        /// </summary>
        /// <param name="declarationTypeToBuild"></param>
        /// <param name="relatedIdentifiers"></param>
        public IBuildCdsDeclarationResponse BuildNewCdsDeclaration(
            ICdsInternalDeclarationTypeLookup declarationTypeToBuild, IList<IEntityIdentifier> relatedIdentifiers)
        {
            // The using block disposes the proxy even when the call or the mapping throws.
            using (var disposableProxy = GetDisposableProxy())
            {
                // Each related identifier is converted with ToDto while the request is built; a
                // null list makes Enumerable.Select throw ArgumentNullException before any call is
                // made.
                var result = disposableProxy.Channel.BuildNewCdsDeclaration(new BuildNewCdsDeclarationRequest
                {
                    DeclarationType =
                        CdsInternalDeclarationTypeLookupDtoMapper.ToDto
                        (declarationTypeToBuild),
                    RelatedEntities = relatedIdentifiers.Select(identifier => identifier.ToDto()).ToList()
                })
                    .BuildCdsDeclarationInformation;

                // A response without BuildCdsDeclarationInformation gives a null return rather
                // than an exception.
                return result == null ? null : result.ToDomain(m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Sends the badge, warehouse authorisation, internal declaration type and stock record
        /// taken from the context; each is converted to a DTO, or sent as null when absent, and the
        /// context itself must not be null.
        /// </summary>
        public BuildCdsDeclarationsFromWarehouseStockResult BuildCdsDeclarationsFromWarehouseStock(
            BuildCdsDeclarationsFromWarehouseStockContext buildContext)
        {
            using (var disposableProxy = GetDisposableProxy())
            {
                var result =
                    disposableProxy.Channel.BuildCdsDeclarationsFromWarehouseStock(
                        new BuildCdsDeclarationsFromWarehouseStockRequest
                        {
                            BadgeLookup = buildContext.BadgeLookup == null ? null : buildContext.BadgeLookup.ToDto(),
                            WarehouseAuthorisation = buildContext.WarehouseAuthorisation == null
                                ? null
                                : buildContext.WarehouseAuthorisation.ToDto(),
                            InternalDeclarationType = buildContext.InternalDeclarationType == null
                                ? null
                                : buildContext.InternalDeclarationType.ToDto(),
                            StockRecord = buildContext.StockRecord == null ? null : buildContext.StockRecord.ToDto()
                        });

                // The initializer overwrites the empty lists set by the result's constructor, so a
                // null collection in the response yields a null property, not an empty list.
                // BuildErrors and each AssociatedRemovalIds are assigned as the response returns
                // them, with no conversion. Each removal relationship is rebuilt field by field
                // into the client-side StockRemovalDeclarationItemRelationship aliased above.
                // Unlike the safety and security method, the response itself is not null-checked
                // here; only its collections are.
                return new BuildCdsDeclarationsFromWarehouseStockResult
                {
                    BuildErrors = result.BuildErrors,
                    CdsDeclarations =
                        result.CdsDeclarations == null
                            ? null
                            : result.CdsDeclarations.Select(x => x.ToDomain(m_DomainEntitiesProvider)).ToList(),
                    DeclarationRemovalContext = result.DeclarationRemovalContext == null
                        ? null
                        : result.DeclarationRemovalContext.Select(x => new StockRemovalDeclarationItemRelationship
                        {
                            AssociatedRemovalIds = x.AssociatedRemovalIds,
                            DeclarationItemNumber = x.DeclarationItemNumber,
                            LocalReferenceNumber = x.LocalReferenceNumber
                        }).ToList()
                };
            }
        }

        /// <summary>
        /// Asks the service to build a safety and security declaration from the given related
        /// entity identifiers.
        /// </summary>
        public BuildSafetyAndSecurityDeclarationResult BuildSafetyAndSecurityDeclaration(
            IList<IEntityIdentifier> objectsToCreateFrom)
        {
            using (var disposableProxy = GetDisposableProxy())
            {
                // A null list is sent as null, and null entries stay in place rather than being
                // dropped, so [a, null, b] is sent as [dto(a), null, dto(b)] with the same count
                // and positions.
                var result =
                    disposableProxy.Channel.BuildSafetyAndSecurityDeclaration(
                        new BuildSafetyAndSecurityDeclarationRequest
                        {
                            RelatedEntities = (objectsToCreateFrom != null)
                                ? objectsToCreateFrom.Select(x => x == null ? null : x.ToDto()).ToList()
                                : null
                        });

                return new BuildSafetyAndSecurityDeclarationResult
                {
                    SafetyAndSecurityDeclaration = result == null
                        ? null
                        : result.SafetyAndSecurityDeclaration == null
                            ? null
                            : result.SafetyAndSecurityDeclaration.ToDomain(m_DomainEntitiesProvider),
                    AssociatedCdsDeclarationIdentifier = result == null
                        ? null
                        : result.AssociatedCdsDeclarationIdentifier == null
                            ? null
                            : result.AssociatedCdsDeclarationIdentifier.ToDomain(m_DomainEntitiesProvider),
                    AssociatedJobIdentifier = result == null
                        ? null
                        : result.AssociatedJobIdentifier == null
                            ? null
                            : result.AssociatedJobIdentifier.ToDomain(m_DomainEntitiesProvider)
                };
            }
        }

        /// <summary>
        /// Fetches the next safety and security local reference number from the service.
        /// </summary>
        public SafetyAndSecurityLocalReferenceNumberResult GetNextSafetyAndSecurityLocalReferenceNumber(
            SafetyAndSecurityLocalReferenceNumberContext request)
        {
            using (var disposableProxy = GetDisposableProxy())
            {
                // The request is sent with no properties set.
                var result =
                    disposableProxy.Channel.GetNextSafetyAndSecurityLocalReferenceNumber
                        (new SafetyAndSecurityLocalReferenceNumberRequest
                        {
                        });

                // Copies the reference number string as returned; the response is not checked for
                // null here.
                return new SafetyAndSecurityLocalReferenceNumberResult
                {
                    LocalReferenceNumber = result.LocalReferenceNumber
                };
            }
        }
    }
}
