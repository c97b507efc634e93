/*
 * Client for the transportation configuration service, covering trading conditions, collection and
 * delivery notes, air waybills, consignment security declarations, barcode labels and ocean
 * documentation. Every method follows the same shape: open a disposable proxy from the base
 * ServiceClient, build a request, map domain objects to DTOs with a per-type mapper, and make one
 * channel call. Getters also map the reply back with the domain entities provider held since
 * construction. This class keeps no state between calls beyond that provider and its logger, so
 * the methods can be called in any order.
 */
using System.Reflection;
using CYRETIX.Common.Extensions;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;

namespace CYRETIX.Sequoia.Server.Client.ConfigurationService
{
  public class TransportationConfigurationServiceClient : ServiceClient<ITransportationConfigurationService>, ITransportationConfigurationServiceClient
  {
    /// <summary>
    /// One logger per class, resolved from the declaring type of the static initializer.
    /// </summary>
    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

    private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

    public TransportationConfigurationServiceClient(string configurationEndPointName, IDomainEntitiesProvider domainEntitiesProvider)
      : base(configurationEndPointName)
    {
      // Kept for the getters that map reply DTOs back into domain objects; the mappers need it for
      // that step.
      m_DomainEntitiesProvider = domainEntitiesProvider;
      Logger.DebugFormat("Creating a new TransportConfigurationService using endpoint name:[{0}]", configurationEndPointName);
    }

    /// <summary>
    /// Trading conditions travel as raw string content tagged with a type code. No mapper is
    /// involved, and the service's response is not read.
    /// </summary>
    public void SaveTradingConditions(string content, TradingConditionsType tradingConditionsTypeCode)
    {
      // The proxy is disposed when this block ends, also when the channel call throws, so each
      // call uses a fresh proxy.
      using (var proxy = GetDisposableProxy())
      {
        var request = new SaveTradingConditionsRequest()
        {
          Content = content,
          TradingConditionsType = tradingConditionsTypeCode
        };
        // The call's return value, if any, is discarded; failures reach the caller only as
        // exceptions from the channel.
        proxy.Channel.SaveTradingConditions(request);
      }
    }

    /// <summary>
    /// Sends only the type code, the same enum value that SaveTradingConditions tags its content
    /// with.
    /// </summary>
    public string GetTradingConditions(TradingConditionsType tradingConditionsTypeCode)
    {
      using (var proxy = GetDisposableProxy())
      {
        var request = new GetTradingConditionsRequest()
        {
          TradingConditionsType = tradingConditionsTypeCode
        };
        // Returns the TradingConditions string from the reply as is, so an unset value reaches the
        // caller unchanged.
        return proxy.Channel.GetTradingConditions(request).TradingConditions;
      }
    }

    /// <summary>
    /// The site identifier and the configuration are mapped separately and sent in one request, so
    /// the request carries the site alongside the note settings.
    /// </summary>
    public void SaveCollectionNoteDetails(IEntityIdentifier siteId, ICollectionNoteConfiguration configuration)
    {
      using (var proxy = GetDisposableProxy())
      {
        var request = new SaveCollectionNoteDetailsRequest
        {
          Configuration = CollectionNoteConfigurationDtoMapper.ToDto(configuration),
          SiteIdentity = EntityIdentifierDtoMapper.ToDto(siteId)
        };
        proxy.Channel.SaveCollectionNoteDetails(request);
      }
    }

    /// <summary>
    /// Queries by site; the identifier is mapped to its DTO form before sending.
    /// </summary>
    public ICollectionNoteConfiguration GetCollectionNoteConfiguration(IEntityIdentifier siteId)
    {
      using (var proxy = GetDisposableProxy())
      {
        var request = new GetCollectionNoteConfigurationRequest
        {
          SiteIdentity = EntityIdentifierDtoMapper.ToDto(siteId),
        };

        var response = proxy.Channel.GetCollectionNoteConfiguration(request);
        // A reply without a configuration yields null instead of calling the mapper; otherwise the
        // DTO is mapped with the stored provider.
        return response.CollectionNoteConfiguration==null ? null : CollectionNoteConfigurationDtoMapper.ToDomain(response.CollectionNoteConfiguration, m_DomainEntitiesProvider);
      }
    }

    public void SaveDeliveryNoteDetails(IEntityIdentifier siteId, IDeliveryNoteConfiguration configuration)
    {
      using (var proxy = GetDisposableProxy())
      {
        var request = new SaveDeliveryNoteDetailsRequest
        {
          Configuration = DeliveryNoteConfigurationDtoMapper.ToDto(configuration),
          SiteIdentity = EntityIdentifierDtoMapper.ToDto(siteId)
        };
        proxy.Channel.SaveDeliveryNoteDetails(request);
      }
    }

    public IDeliveryNoteConfiguration GetDeliveryNoteConfiguration(IEntityIdentifier siteId)
    {
      using (var proxy = GetDisposableProxy())
      {
        var request = new GetDeliveryNoteConfigurationRequest
        {
          SiteIdentity = EntityIdentifierDtoMapper.ToDto(siteId)
        };

        // Same null-or-map pattern as the collection note getter above.
        var response = proxy.Channel.GetDeliveryNoteConfiguration(request);
        return response.DeliveryNoteConfiguration==null ? null : DeliveryNoteConfigurationDtoMapper.ToDomain(response.DeliveryNoteConfiguration, m_DomainEntitiesProvider);
      }
    }
    
    public void SaveEnterpriseAirWaybillConfiguration(IEnterpriseAirWaybillConfiguration configuration)
    {
      using(var proxy = GetDisposableProxy())
      {
        var request = new SaveEnterpriseAirWaybillConfigurationRequest
        {
          EnterpriseAirWaybillConfiguration = EnterpriseAirWaybillConfigurationDtoMapper.ToDto(configuration)
        };
        proxy.Channel.SaveEnterpriseAirWaybillConfiguration(request);
      }
    }

    public IEnterpriseAirWaybillConfiguration GetEnterpriseAirWaybillConfiguration()
    {
      using (var proxy = GetDisposableProxy())
      {
        var request = new GetEnterpriseAirWaybillConfigurationRequest();
        var response = proxy.Channel.GetEnterpriseAirWaybillConfiguration(request);
        // The enterprise getter sends an empty request; a null configuration in the reply gives
        // null.
        return response.EnterpriseAirWaybillConfiguration==null ? null : EnterpriseAirWaybillConfigurationDtoMapper.ToDomain(response.EnterpriseAirWaybillConfiguration, m_DomainEntitiesProvider);
      }
    }

    /// <summary>
    /// Takes no separate site identifier; only the mapped configuration is sent, while
    /// GetSiteAirWaybillConfiguration looks the record up by site.
    /// </summary>
    public void SaveSiteAirWaybillConfiguration(ISiteAirWaybillConfiguration configuration)
    {
      using(var proxy = GetDisposableProxy())
      {
        var request = new SaveSiteAirWaybillConfigurationRequest
        {
          SiteAirWaybillConfiguration = SiteAirWaybillConfigurationMapper.ToDto(configuration)
        };
        proxy.Channel.SaveSiteAirWaybillConfiguration(request);
      }
    }

    public ISiteAirWaybillConfiguration GetSiteAirWaybillConfiguration(IEntityIdentifier siteId)
    {
      using(var proxy = GetDisposableProxy())
      {
        var request = new GetSiteAirWaybillConfigurationRequest
        {
          SiteIdentifier = EntityIdentifierDtoMapper.ToDto(siteId)
        };
        var response = proxy.Channel.GetSiteAirWaybillConfiguration(request);
        // Returns null when the reply has no site air waybill configuration, so callers must
        // handle a null result.
        return response.SiteAirWaybillConfiguration==null ? null : SiteAirWaybillConfigurationMapper.ToDomain(response.SiteAirWaybillConfiguration, m_DomainEntitiesProvider);
      }
    }

    public void SaveConsignmentSecurityDeclarationConfiguration(IConsignmentSecurityDeclarationConfiguration consignmentSecurityDeclarationConfiguration)
    {
      using(var proxy = GetDisposableProxy())
      {
        var request = new SaveConsignmentSecurityDeclarationConfigurationRequest
        {
          ConsignmentSecurityDeclarationConfiguration = ConsignmentSecurityDeclarationConfigurationDtoMapper.ToDto(consignmentSecurityDeclarationConfiguration)
        };
        // Only the mapped declaration configuration is sent; the save does not take the site
        // identifier that its getter requires.
        proxy.Channel.SaveConsignmentSecurityDeclarationConfiguration(request);
      }
    }

    public IConsignmentSecurityDeclarationConfiguration GetConsignmentSecurityDeclarationConfiguration(IEntityIdentifier siteIdentifier)
    {
      using(var proxy = GetDisposableProxy())
      {
        var request = new GetConsignmentSecurityDeclarationSiteConfigurationRequest
        {
          SiteIdentifier = EntityIdentifierDtoMapper.ToDto(siteIdentifier)
        };

        // This getter uses the SiteConfiguration request type and its matching channel operation.
        var response = proxy.Channel.GetConsignmentSecurityDeclarationSiteConfiguration(request);
        // Checks the response itself as well as its configuration before mapping, so a null reply
        // and a reply without configuration both give null.
        return response!=null && response.ConsignmentSecurityDeclarationConfiguration!=null ? 
                 ConsignmentSecurityDeclarationConfigurationDtoMapper.ToDomain(response.ConsignmentSecurityDeclarationConfiguration, m_DomainEntitiesProvider) : 
                 null;
      }
    }

    public void SaveEnterpriseBarcodeLabelConfiguration(IBarcodeLabelConfiguration recordToSave)
    {
      using(var proxy = GetDisposableProxy())
      {
        var request = new SaveEnterpriseBarcodeLabelConfigurationRequest
        {
          Configuration = BarcodeLabelConfigurationDtoMapper.ToDto(recordToSave)
        };
        proxy.Channel.SaveEnterpriseBarcodeLabelConfiguration(request);
      }
    }

    public IBarcodeLabelConfiguration GetEnterpriseBarcodeLabelConfiguration()
    {
      using(var proxy = GetDisposableProxy())
      {
        var request = new GetEnterpriseBarcodeLabelConfigurationRequest();
        var response = proxy.Channel.GetEnterpriseBarcodeLabelConfiguration(request);
        // The reply's Configuration is handed to the barcode label mapper through IfNotNull,
        // together with the stored provider.
        return response.Configuration.IfNotNull(config=>BarcodeLabelConfigurationDtoMapper.ToDomain(response.Configuration, m_DomainEntitiesProvider));
      }
    }

    public IEnterpriseOceanDocumentationConfiguration GetEnterpriseOceanDocumentationConfiguration()
    {
      using (var proxy = GetDisposableProxy())
      {
        var request = new GetEnterpriseOceanDocumentationConfigurationRequest();
        var response = proxy.Channel.GetEnterpriseOceanDocumentationConfiguration(request);
        // A null response gives null directly; otherwise the Configuration goes through IfNotNull
        // to the ocean documentation mapper.
        return response != null
                 ? response.Configuration.IfNotNull(resp => EnterpriseOceanDocumentationConfigurationMapper.ToDomain(resp, m_DomainEntitiesProvider))
                 : null;
      }
    }

    public void SaveEnterpriseOceanDocumentationConfiguration(IEnterpriseOceanDocumentationConfiguration configuration)
    {
      using (var proxy = GetDisposableProxy())
      {
        var request = new SaveEnterpriseOceanDocumentationConfigurationRequest
        {
          Configuration = EnterpriseOceanDocumentationConfigurationMapper.ToDto(configuration)
        };
        proxy.Channel.SaveEnterpriseOceanDocumentationConfiguration(request);
      }
    }

    public ISiteOceanDocumentationConfiguration GetSiteOceanDocumentationConfiguration(IEntityIdentifier siteId)
    {
      using (var proxy = GetDisposableProxy())
      {
        var request = new GetSiteOceanDocumentationConfigurationRequest
        {
          SiteIdentifier = EntityIdentifierDtoMapper.ToDto(siteId)
        };
        var response = proxy.Channel.GetSiteOceanDocumentationConfiguration(request);
        // Same null-response guard as the enterprise ocean getter, with the site identifier sent
        // in the request.
        return response != null
                 ? response.Configuration.IfNotNull(config => SiteOceanDocumentationConfigurationDtoMapper.ToDomain(config, m_DomainEntitiesProvider))
                 : null;
      }
    }

    /// <summary>
    /// Like the site air waybill save, only the mapped configuration is sent, with no separate site
    /// identifier.
    /// </summary>
    public void SaveSiteOceanDocumentationConfiguration(ISiteOceanDocumentationConfiguration configuration)
    {
      using (var proxy = GetDisposableProxy())
      {
        var request = new SaveSiteOceanDocumentationConfigurationRequest
        {
          Configuration = SiteOceanDocumentationConfigurationDtoMapper.ToDto(configuration)
        };
        proxy.Channel.SaveSiteOceanDocumentationConfiguration(request);
      }
    }
  }
}
