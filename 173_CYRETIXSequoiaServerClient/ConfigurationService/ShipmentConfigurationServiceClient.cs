/*
 * Wraps remote calls for the enterprise-wide shipment configuration. Each method opens its own
 * disposable proxy from the base ServiceClient and makes one channel call. It converts between the
 * domain object and its data contract with ShipmentEnterpriseConfigurationDtoMapper. Save sends a
 * mapped request and returns nothing. Get sends an empty request and maps the reply back using the
 * domain entities provider given to the constructor.
 */
using System.Reflection;
using CYRETIX.Common.Extensions;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.ServiceContracts;

namespace CYRETIX.Sequoia.Server.Client.ConfigurationService
{
  public class ShipmentConfigurationServiceClient : ServiceClient<IShipmentConfigurationService>, IShipmentConfigurationServiceClient
  {
    /// <summary>
    /// Resolved once per type. GetCurrentMethod inside a static field initializer runs in the
    /// type's static constructor, so DeclaringType is this class.
    /// </summary>
    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

    private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

    public ShipmentConfigurationServiceClient(string configurationEndPointName, IDomainEntitiesProvider domainEntitiesProvider)
      : base(configurationEndPointName)
    {
      m_DomainEntitiesProvider = domainEntitiesProvider;
      Logger.DebugFormat("Creating a new Shipment Configuration Service Client using endpoint name:[{0}]", configurationEndPointName);
    }

    public void SaveEnterpriseConfiguration(IShipmentEnterpriseConfiguration configuration)
    {
      using (var proxy = GetDisposableProxy())
      {
        var request = new SaveEnterpriseConfigurationRequest()
        {
          ShipmentEnterpriseConfigurationDto = ShipmentEnterpriseConfigurationDtoMapper.ToDto(configuration)
        };
        proxy.Channel.SaveEnterpriseConfiguration(request);
      }
    }

    public IShipmentEnterpriseConfiguration GetEnterpriseConfiguration()
    {
      using (var proxy = GetDisposableProxy())
      {
        var request = new GetEnterpriseConfigurationRequest();
        // The reply's DTO goes through IfNotNull to the mapper, which also takes the stored domain
        // entities provider to rebuild the domain object.
        return proxy.Channel.GetEnterpriseConfiguration(request).ShipmentEnterpriseConfiguration.IfNotNull(rawDto => ShipmentEnterpriseConfigurationDtoMapper.ToDomain(rawDto, m_DomainEntitiesProvider));
      }
    }
  }
}
