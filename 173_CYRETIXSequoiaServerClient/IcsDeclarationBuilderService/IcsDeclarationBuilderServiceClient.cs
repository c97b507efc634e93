/*
 * Calls the ICS declaration builder service to build a declaration from a list of entity
 * identifiers and to fetch the next local reference number. Each call opens a disposable proxy for
 * its duration. Results are mapped from DTOs to domain objects with the domain entities provider
 * supplied at construction, which is null for the constructors that do not take one.
 */
namespace CYRETIX.Sequoia.Server.Client.IcsDeclarationBuilderService
{
  using CYRETIX.Common.Logging;
  using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
  using CYRETIX.Sequoia.Common.Domain.Events;
  using CYRETIX.Sequoia.Common.Domain.Factories;
  using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
  using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationBuilderService.DataContracts;
  using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationBuilderService.ServiceContracts;
  using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping;
  using System.Collections.Generic;
  using System.Linq;
  using System.Reflection;
  using CYRETIX.Sequoia.Common.Domain.Enum;

  public class IcsDeclarationBuilderServiceClient : ServiceClient<IIcsDeclarationBuilderService>, IIcsDeclarationBuilderServiceClient
  {
    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
    /// <summary>
    /// Passed to every DTO-to-domain mapping in BuildIcsDeclaration; null unless one of the last
    /// two constructors supplied it.
    /// </summary>
    private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

    /// <summary>
    /// Leaves the domain entities provider null, so the mappings in BuildIcsDeclaration receive
    /// null.
    /// </summary>
    public IcsDeclarationBuilderServiceClient(string configurationEndPointName)
      : base(configurationEndPointName)
    {
      Logger.DebugFormat("Creating a new IcsDeclarationBuilderService using endpoint name:[{0}]", configurationEndPointName);
    }

    public IcsDeclarationBuilderServiceClient(string configurationEndPointName, ICredential credential)
      : base(configurationEndPointName, credential)
    {
      Logger.DebugFormat("Creating a new IcsDeclarationBuilderService using endpoint name:[{0}]", configurationEndPointName);
    }

    public IcsDeclarationBuilderServiceClient(string configurationEndPointName, IDomainEntitiesProvider domainEntitiesProvider)
      : base(configurationEndPointName)
    {
      m_DomainEntitiesProvider = domainEntitiesProvider;
      Logger.DebugFormat("Creating a new IcsDeclarationBuilderService using endpoint name:[{0}]", configurationEndPointName);
    }

    public IcsDeclarationBuilderServiceClient(string configurationEndPointName, ICredential credential, IDomainEntitiesProvider domainEntitiesProvider)
      : base(configurationEndPointName, credential)
    {
      m_DomainEntitiesProvider = domainEntitiesProvider;
      Logger.DebugFormat("Creating a new IcsDeclarationBuilderService using endpoint name:[{0}]", configurationEndPointName);
    }

    public BuildIcsDeclarationResult BuildIcsDeclaration(IList<IEntityIdentifier> objectsToCreateFrom, string templateName, IcsHouseConsignmentCreationEnum icsHouseConsignmentCreationEnum)
    {
      using (var proxy = GetDisposableProxy())
      {
        // Each identifier is mapped to its DTO form; a null objectsToCreateFrom makes Select throw
        // before any call is made.
        var buildResponse = proxy.Channel.BuildIcsDeclaration(new BuildIcsDeclarationRequest
          {
            AssociatedEntities = objectsToCreateFrom.Select(x => EntityIdentifierDtoMapper.ToDto(x)).ToList(),
            TemplateName = templateName,
            IcsHouseConsignmentCreationEnum = icsHouseConsignmentCreationEnum
          });

        // BuildErrors is passed through as received, and Declaration is mapped only when present.
        // AssociatedCdsDeclarationIdentifiers is always mapped, so a null list from the service
        // makes Select throw.
        return new BuildIcsDeclarationResult
        {
          BuildErrors = buildResponse.BuildErrors,
          Declaration = buildResponse.Declaration == null ? null : IcsDeclarationDtoMapper.ToDomain(buildResponse.Declaration, m_DomainEntitiesProvider),
          AssociatedCdsDeclarationIdentifiers = buildResponse.AssociatedCdsDeclarationIdentifiers.Select(x => EntityIdentifierDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList()
        };
      }
    }

    /// <summary>
    /// The request argument is not read; an empty IcsLocalReferenceNumberRequest is sent each time
    /// and only the returned number is copied into the result.
    /// </summary>
    public IcsLocalReferenceNumberResult GetNextIcsLocalReferenceNumber(IcsLocalReferenceNumberContext request)
    {
      using (var proxy = GetDisposableProxy())
      {
        var result = proxy.Channel.GetNextIcsLocalReferenceNumber(new IcsLocalReferenceNumberRequest());

        return new IcsLocalReferenceNumberResult { LocalReferenceNumber = result.LocalReferenceNumber };
      }
    }
  }
}
