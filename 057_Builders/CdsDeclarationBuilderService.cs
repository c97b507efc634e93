/*
 * Exposes a per-call WCF service that turns incoming data contracts into domain objects through
 * the shared domain entities provider, hands the building work to injected providers, and maps
 * what comes back into response DTOs. Each build operation follows the same path: map the request
 * to domain, call a provider, then map the result to DTOs. The local reference number operation
 * instead draws a serial from the reference data service and passes it, with a configured
 * override, to the local reference manager. Every operation is marked to run inside a transaction
 * scope.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.CdsDeclarationBuilderService.DeclarationProvider;
using CYRETIX.Sequoia.CdsDeclarationBuilderService.SafetyAndSecurityDeclaration;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsDeclarationBuilderService;
using CYRETIX.Sequoia.Server.Client.ReferenceDataService;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Contracts.CdsDeclarationBuilderService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsDeclarationBuilderService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CdsDeclarationBuilderService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CdsDeclarationBuilderService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers.SafetyAndSecurity;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using System;
using System.Reflection;
using System.ServiceModel;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.CdsDeclarationBuilderService.Properties;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService
{
    /// <summary>
    /// PerCall creates a new instance for each request, so instance fields, including the lazily
    /// created reference data client, last only for one call.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [ServiceBoundaryErrorHandler]
    public class CdsDeclarationBuilderService : ICdsDeclarationBuilderService
    {
        /// <summary>
        /// Static, so one logger is shared by all per-call instances and is named after this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ICdsDeclarationProvider m_CdsDeclarationProvider;
        private readonly ISafetyAndSecurityDeclarationProvider m_SafetyAndSecurityDeclarationProvider;
        private readonly ISafetyAndSecurityLocalReferenceManager m_LocalReferenceManager;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Left non-readonly because the ReferenceDataServiceClient property fills it on first use.
        /// </summary>
        private IReferenceDataServiceClient m_ReferenceDataServiceClient;

        /// <summary>
        /// Creates the client through the factory on first access and reuses it for the rest of the
        /// call. Only the local reference number operation reads it, so the build operations never
        /// create a client.
        /// </summary>
        private IReferenceDataServiceClient ReferenceDataServiceClient => m_ReferenceDataServiceClient 
            ?? (m_ReferenceDataServiceClient = m_ServiceClientFactory.GetServiceClient<IReferenceDataServiceClient>());

        /// <summary>
        /// Stores the injected dependencies without checking them, so a null one fails only when an
        /// operation uses it.
        /// </summary>
        public CdsDeclarationBuilderService(
            IDomainEntitiesProvider domainEntitiesProvider,
            ICdsDeclarationProvider cdsDeclarationProvider,
            ISafetyAndSecurityLocalReferenceManager localReferenceManager,
            ISafetyAndSecurityDeclarationProvider safetyAndSecurityDeclarationProvider,
            IServiceClientFactory serviceClientFactory
            )
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_CdsDeclarationProvider = cdsDeclarationProvider;
            m_SafetyAndSecurityDeclarationProvider = safetyAndSecurityDeclarationProvider;
            m_LocalReferenceManager = localReferenceManager;

            m_ServiceClientFactory = serviceClientFactory;
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public BuildNewCdsDeclarationResponse BuildNewCdsDeclaration(BuildNewCdsDeclarationRequest request)
        {
            // Unlike the safety and security operation, there is no null guard here: a null
            // RelatedEntities makes Select throw ArgumentNullException.
            var relatedEntities = request.RelatedEntities.Select(x => x.ToDomain(m_DomainEntitiesProvider)).ToList();

            var declarationType = request.DeclarationType.ToDomain(m_DomainEntitiesProvider);

            Logger.Debug($"About to invoke CDS Declarion Provider to build new CDS declaration for declaration type: {declarationType.Description}");

            // The provider can return several responses; an empty sequence makes First below throw
            // InvalidOperationException.
            var buildCdsDeclarationResponses = m_CdsDeclarationProvider.BuildNewCdsDeclaration(
                relatedEntities,
                declarationType
                );

            //BT-45070 -- Currently we are only returning a single instance of IBuildCdsDeclarationResponse to the 
            //            BuildNewCdsDeclaration data contract.
            return new BuildNewCdsDeclarationResponse {
                BuildCdsDeclarationInformation = buildCdsDeclarationResponses.First().ToDto()
            };
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public BuildCdsDeclarationsFromWarehouseStockResponse BuildCdsDeclarationsFromWarehouseStock(BuildCdsDeclarationsFromWarehouseStockRequest request)
        {
            // All four request parts are mapped to domain objects before the provider is called,
            // so a mapping failure stops the call before any build work.
            var badgeLookup = request.BadgeLookup.ToDomain(m_DomainEntitiesProvider);

            var declarationType = request.InternalDeclarationType.ToDomain(m_DomainEntitiesProvider);

            var stockRecord = request.StockRecord.ToDomain(m_DomainEntitiesProvider);

            var warehouseAuthorisation = request.WarehouseAuthorisation.ToDomain(m_DomainEntitiesProvider);

            Logger.Debug($"About to invoke CDS Declarion Provider to build new CDS declaration for declaration type: {declarationType.Description}");

            var buildCdsDeclarationFromWarehouseStockResponse = m_CdsDeclarationProvider.BuildNewCdsDeclarationsFromWarehouseStock(
                        badgeLookup,
                        declarationType,
                        stockRecord,
                        warehouseAuthorisation
                    );

            // Copies each relationship's three fields into a DTO. AssociatedRemovalIds is assigned
            // as-is, not rebuilt.
            var stockRemovalDeclarationItemRelationships = buildCdsDeclarationFromWarehouseStockResponse.StockRemovalDeclarationItemRelationships.Select(stockRemovalDeclarationItemRelationship =>
                                    new StockRemovalDeclarationItemRelationshipDto
                                    {
                                        AssociatedRemovalIds = stockRemovalDeclarationItemRelationship.AssociatedRemovalIds,
                                        LocalReferenceNumber = stockRemovalDeclarationItemRelationship.LocalReferenceNumber,
                                        DeclarationItemNumber = stockRemovalDeclarationItemRelationship.DeclarationItemNumber
                                    }).ToList();

            // Produces one DTO per build response in the same order, so CdsDeclarations lines up
            // by index with the provider's responses.
            var cdsDeclarationDto = buildCdsDeclarationFromWarehouseStockResponse.BuildCdsDeclarationResponses.Select(buildCdsDeclarationResponse =>
                            buildCdsDeclarationResponse.CdsDeclaration.ToDto()).ToList();

            // Flattens the errors of all responses and removes duplicates using the error type's
            // equality. For example, responses with errors [A, B] and [B, C] yield [A, B, C].
            var buildErrors = buildCdsDeclarationFromWarehouseStockResponse.BuildCdsDeclarationResponses.SelectMany(buildCdsDeclarationResponse => buildCdsDeclarationResponse.BuildErrors).Distinct().ToList();

            return new BuildCdsDeclarationsFromWarehouseStockResponse
            {
                DeclarationRemovalContext = stockRemovalDeclarationItemRelationships,
                CdsDeclarations = cdsDeclarationDto,
                BuildErrors = buildErrors
            };
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public BuildSafetyAndSecurityDeclarationResponse BuildSafetyAndSecurityDeclaration(BuildSafetyAndSecurityDeclarationRequest request)
        {
            Logger.Info(x => x.Message("Received request to build a safety and security declaration"));

            // A null RelatedEntities gives an empty list. Null elements map to null through ?. and
            // stay in the list passed to the provider.
            var relatedEntities = request.RelatedEntities?.Select(x => x?.ToDomain(m_DomainEntitiesProvider)).ToList()
                ?? new List<IEntityIdentifier>();

            Logger.Debug(x=>x.Message("Invoking safety and security populator to BuildNewSafetyAndSecurityDeclaration"));
            var result = m_SafetyAndSecurityDeclarationProvider.BuildNewSafetyAndSecurityDeclaration(relatedEntities);
            Logger.Debug(x => x.Message("Returning populated Safety and Security Declaration"));

            // The declaration itself is always mapped, while the associated CDS declaration and
            // job are optional and come back as null when the provider sets none.
            return new BuildSafetyAndSecurityDeclarationResponse
            {
                SafetyAndSecurityDeclaration = result.SafetyAndSecurityDeclaration.ToDto(),
                AssociatedCdsDeclarationIdentifier = result.AssociatedCdsDeclaration?.ToDto(),
                AssociatedJobIdentifier = result.AssociatedJob?.ToDto(),
            };
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public SafetyAndSecurityLocalReferenceNumberResponse GetNextSafetyAndSecurityLocalReferenceNumber(SafetyAndSecurityLocalReferenceNumberRequest request)
        {
            // Formats the request through its ToString, so the log shows whatever that override
            // produces.
            Logger.Info(x => x.Message(String.Format("Received a request {0} to get Local Reference Number", request)));

            // Asks the reference data service for the next value of the named counter; a null
            // result means no number could be obtained.
            int? serialReturnValue = ReferenceDataServiceClient.GetNextNumberByKey("serial:\\\\safetyAndSecurityDeclaration\\lrn");

            // Fails the call with a logged error rather than building a local reference number
            // without a serial.
            if (!serialReturnValue.HasValue)
            {
                Logger.Error(x => x.Message("Unable to retrieve serial number to build Safety and Security Declaration LRN"));
                throw new InvalidOperationException("Unable to retrieve serial number to build Safety and Security Declaration LRN");
            }
            // Passes the serial together with the three-character override from application
            // settings, and the local reference manager combines them into the returned local
            // reference number.
            var localReferenceNumber = m_LocalReferenceManager.GetLocalReferenceNumber(serialReturnValue, 
                Settings.Default.ThreeCharacterSafetyAndSecurityLocalReferenceNumberOverride);

            return new SafetyAndSecurityLocalReferenceNumberResponse { LocalReferenceNumber = localReferenceNumber };
        }
    }
}
