/*
 * Hosts a WCF service that builds ICS declarations and hands out ICS local reference numbers
 * (LRNs). Because instances are per call, each request gets a fresh object with its injected
 * dependencies and its own lazily created reference data client. BuildIcsDeclaration maps the
 * request's entity identifiers to domain objects, draws an LRN, has BuildIcsDeclarationImpl build
 * the declaration, and maps the result and any associated CDS identifiers back to DTOs.
 * GetNextIcsLocalReferenceNumber uses the same LRN path, so both operations draw from one counter.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Ics.DeclarationReplicator;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.IcsDeclarationBuilderService.Impl;
using CYRETIX.Sequoia.IcsDeclarationBuilderService.Properties;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ReferenceDataService;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationBuilderService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationBuilderService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;

namespace CYRETIX.Sequoia.IcsDeclarationBuilderService
{
  [WorkerThreadPoolBehavior]
  [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
  [ServiceBoundaryErrorHandler]
  public class IcsDeclarationBuilderService : IIcsDeclarationBuilderService
  {
    /// <summary>
    /// Static, so one logger is shared by all per-call instances; it is keyed by the declaring
    /// type.
    /// </summary>
    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

    private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
    private readonly IServiceClientFactory m_ServiceClientFactory;
    private readonly ISequoiaEntityLookupService m_LookupService;
    private readonly IIcsLocalReferenceManager m_LocalReferenceManager;
    /// <summary>
    /// Not readonly because it is filled on first use through the property below rather than in the
    /// constructor.
    /// </summary>
    private IReferenceDataServiceClient m_ReferenceDataServiceClient;

    private IReferenceDataServiceClient ReferenceDataServiceClient
    {
      // Asks the factory only on first access and caches the client, so within one call every LRN
      // request reuses one client.
      get { return m_ReferenceDataServiceClient ?? (m_ReferenceDataServiceClient = m_ServiceClientFactory.GetServiceClient<IReferenceDataServiceClient>()); }
    }

    private readonly IIcsDeclarationReplicator m_DeclarationReplicator;

    public IcsDeclarationBuilderService(IDomainEntitiesProvider domainEntitiesProvider, IServiceClientFactory serviceClientFactory, ISequoiaEntityLookupService lookupService, IIcsLocalReferenceManager localReferenceManager, IIcsDeclarationReplicator declarationReplicator)
    {
      m_DomainEntitiesProvider = domainEntitiesProvider;
      m_ServiceClientFactory = serviceClientFactory;
      m_LookupService = lookupService;
      m_LocalReferenceManager = localReferenceManager;
      m_DeclarationReplicator = declarationReplicator;
    }

    #region IIcsDeclarationBuilderService Members

    /// <summary>
    /// Building runs without a transaction scope, unlike GetNextIcsLocalReferenceNumber, which
    /// requires one.
    /// </summary>
    [OperationBehavior(TransactionScopeRequired = false)]
    public BuildIcsDeclarationResponse BuildIcsDeclaration(BuildIcsDeclarationRequest request)
    {
      try
      {
        // A null AssociatedEntities collection becomes an empty list, so the builder always
        // receives a list.
        var associatedEntities = request.AssociatedEntities?.Select(x => EntityIdentifierDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList() ?? new List<IEntityIdentifier>();

        // The LRN is drawn before building, so a counter failure stops the build; that exception
        // is logged and rethrown by the catch below.
        var localReferenceNumber = GetUniqueLocalReferenceNumber();

        var builder = new BuildIcsDeclarationImpl(m_DomainEntitiesProvider, m_LookupService, m_ServiceClientFactory, m_DeclarationReplicator);
        // A null, empty or whitespace-only template name picks the plain build; any other name
        // builds from that template.
        var icsDeclaration = string.IsNullOrWhiteSpace(request.TemplateName)
          ? builder.BuildIcsDeclaration(associatedEntities, localReferenceNumber, request.IcsHouseConsignmentCreationEnum)
          : builder.BuildIcsDeclarationFromTemplate(associatedEntities, localReferenceNumber, request.TemplateName, request.IcsHouseConsignmentCreationEnum);

        IList<EntityIdentifierDto> associatedCdsDeclarationIdentifiers = new List<EntityIdentifierDto>();
        // Read from the builder after the build call; if it is null or empty, the response carries
        // an empty list rather than null.
        if (builder.AssociatedCdsDeclarationIdentifiers != null && builder.AssociatedCdsDeclarationIdentifiers.Any())
        {
          foreach (var identifier in builder.AssociatedCdsDeclarationIdentifiers)
          {
            var dtoIdentifier = EntityIdentifierDtoMapper.ToDto(identifier);
            // Identifiers that the mapper turns into null are dropped instead of being sent as
            // null entries.
            if (dtoIdentifier != null)
            {
              associatedCdsDeclarationIdentifiers.Add(dtoIdentifier);
            }
          }
        }

        return new BuildIcsDeclarationResponse
        {
          AssociatedCdsDeclarationIdentifiers = associatedCdsDeclarationIdentifiers,
          Declaration = IcsDeclarationDtoMapper.ToDto(icsDeclaration),
          BuildErrors = new List<string>(),
        };
      }
      catch (Exception ex)
      {
        Logger.Error(x => x.Message("An unexpected error occurred when while invoking HeliosGatewayServiceClient to BuildIcsDeclaration. See error logs").Exception(ex));
        // A bare throw keeps the original stack trace while the error still reaches the caller.
        throw;
      }
    }

    /// <summary>
    /// Requires a transaction scope, so the counter read runs inside the caller's transaction or a
    /// new one.
    /// </summary>
    [OperationBehavior(TransactionScopeRequired = true)]
    public IcsLocalReferenceNumberResponse GetNextIcsLocalReferenceNumber(IcsLocalReferenceNumberRequest request)
    {
      Logger.Info(x => x.Message(string.Format("Received a request {0} to get Local Reference Number", request)));
      var uniqueLocalReferenceNumber = GetUniqueLocalReferenceNumber();

      return new IcsLocalReferenceNumberResponse
      {
        LocalReferenceNumber = uniqueLocalReferenceNumber
      };
    }

    #endregion

    private string GetUniqueLocalReferenceNumber()
    {
      Logger.Debug(x => x.Message("Invoking Reference data service to get LRN with key serial:\\\\icsDeclaration\\lrn"));
      // Takes the next value of the shared counter under this key; a null result means no number
      // could be issued.
      int? nextLocalReferenceNumber = ReferenceDataServiceClient.GetNextNumberByKey("serial:\\\\icsDeclaration\\lrn");

      if (!nextLocalReferenceNumber.HasValue)
      {
        Logger.Error(x => x.Message("Unable to retrieve serial number to build ICS Declaration LRN"));
        throw new InvalidOperationException("Unable to retrieve serial number to build ICS Declaration LRN");
      }

      // Turns the raw number into the LRN text through the local reference manager, passing the
      // configured three-character override setting.
      return m_LocalReferenceManager.GetLocalReferenceNumber(nextLocalReferenceNumber, Settings.Default.ThreeCharacterIcsLocalReferenceNumberOverride);
    }
  }
}
