/*
 * Client for customs warehouse configuration, reading and writing authorisations and the sites
 * listed under an authorisation code. Each method opens a disposable proxy from the base
 * ServiceClient, builds one request and calls the channel. DTOs are mapped to and from domain
 * objects with CustomsWarehouseAuthorisationDtoMapper or CustomsWarehouseSiteDtoMapper plus the
 * domain entities provider. The two constructors differ only in whether a credential is passed to
 * the base class. List and single getters return null when the reply holds nothing, while create
 * methods return the mapped object from the reply.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.ServiceContracts;

namespace CYRETIX.Sequoia.Server.Client.ConfigurationService
{
  public class WarehouseConfigurationServiceClient : ServiceClient<IWarehouseConfigurationService>, IWarehouseConfigurationServiceClient

  {
    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

    private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

    public WarehouseConfigurationServiceClient(string configurationEndPointName, IDomainEntitiesProvider domainEntitiesProvider)
      : base(configurationEndPointName)
    {
      m_DomainEntitiesProvider = domainEntitiesProvider;
      Logger.DebugFormat("Creating a new WarehouseConfigurationService using endpoint name:[{0}]", configurationEndPointName);
    }

    /// <summary>
    /// Same as the first constructor, but also forwards the credential to the base ServiceClient
    /// constructor.
    /// </summary>
    public WarehouseConfigurationServiceClient(string configurationEndPointName, ICredential credential, IDomainEntitiesProvider domainEntitiesProvider)
      : base(configurationEndPointName, credential)
    {
      m_DomainEntitiesProvider = domainEntitiesProvider;
      Logger.DebugFormat("Creating a new WarehouseConfigurationService using endpoint name:[{0}]", configurationEndPointName);
    }

    public IList<IAuthorisation> GetAllAuthorisations()
    {
      using (var proxy = GetDisposableProxy())
      {
        var request = new GetAllWarehouseAuthorisationsRequest();
        var response = proxy.Channel.GetAllAuthorisations(request);
        // A null list in the reply gives null, not an empty list. Otherwise each DTO is mapped in
        // turn and the results are copied into a new List, so an empty reply list gives an empty
        // result.
        return response.Authorisations == null ? null : response.Authorisations.Select(x => CustomsWarehouseAuthorisationDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList();
      }
    }

    public IAuthorisation GetAuthorisation(string warehouseAuthorisationCode)
    {
      using (var proxy = GetDisposableProxy())
      {
        var request = new GetWarehouseAuthorisationRequest
        {
          AuthorisationCode = warehouseAuthorisationCode
        };
        var response = proxy.Channel.GetAuthorisation(request);
        // Looked up by authorisation code; a reply with no authorisation gives null.
        return response.Authorisation == null ? null : CustomsWarehouseAuthorisationDtoMapper.ToDomain(response.Authorisation, m_DomainEntitiesProvider);
      }
    }

    public void UpdateAuthorisation(IAuthorisation authorisation)
    {
      using (var proxy = GetDisposableProxy())
      {
        var request = new UpdateWarehouseAuthorisationRequest()
        {
          Authorisation = CustomsWarehouseAuthorisationDtoMapper.ToDto(authorisation)
        };
        // Unlike CreateAuthorisation, the response is not read and nothing is returned.
        proxy.Channel.UpdateAuthorisation(request);
      }
    }

    public IAuthorisation CreateAuthorisation(IAuthorisation authorisation)
    {
      using (var proxy = GetDisposableProxy())
      {
        var request = new CreateWarehouseAuthorisationRequest()
        {
          Authorisation = CustomsWarehouseAuthorisationDtoMapper.ToDto(authorisation)
        };
        var response = proxy.Channel.CreateAuthorisation(request);
        // Returns the authorisation from the create reply mapped back to a domain object, not the
        // argument that was passed in.
        return CustomsWarehouseAuthorisationDtoMapper.ToDomain(response.Authorisation, m_DomainEntitiesProvider);
      }
    }

    public IList<ISite> GetAllSitesForAuthorisation(string authorisationCode)
    {
      using (var proxy = GetDisposableProxy())
      {
        var request = new GetAllWarehouseSitesRequest()
        {
          WarehouseAuthorisationCode = authorisationCode
        };
        var response = proxy.Channel.GetAllSitesForAuthorisation(request);
        // Sites are fetched by warehouse authorisation code. As with GetAllAuthorisations, a null
        // list gives null, and otherwise a new mapped List is returned.
        return response.Sites == null ? null : response.Sites.Select(x => CustomsWarehouseSiteDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList();
      }
    }

    public ISite GetSite(string warehouseSiteShortCode)
    {
      using (var proxy = GetDisposableProxy())
      {
        var request = new GetWarehouseSiteRequest
        {
          ShortCode = warehouseSiteShortCode
        };
        var response = proxy.Channel.GetSite(request);
        // Looked up by short code; null when the reply carries no site.
        return response.Site == null ? null : CustomsWarehouseSiteDtoMapper.ToDomain(response.Site, m_DomainEntitiesProvider);
      }
    }

    public void UpdateSite(ISite site)
    {
      using (var proxy = GetDisposableProxy())
      {
        var request = new UpdateWarehouseSiteRequest()
        {
          Site = CustomsWarehouseSiteDtoMapper.ToDto(site)
        };
        // Update sends the mapped site and ignores the response.
        proxy.Channel.UpdateSite(request);
      }
    }

    public ISite CreateSite(ISite site)
    {
      using (var proxy = GetDisposableProxy())
      {
        var request = new CreateWarehouseSiteRequest
        {
          Site = CustomsWarehouseSiteDtoMapper.ToDto(site)
        };
        var response = proxy.Channel.CreateSite(request);
        // As with CreateAuthorisation, the caller gets the site from the reply, mapped back,
        // rather than its own argument.
        return CustomsWarehouseSiteDtoMapper.ToDomain(response.Site, m_DomainEntitiesProvider);
      }
    }
  }
}
