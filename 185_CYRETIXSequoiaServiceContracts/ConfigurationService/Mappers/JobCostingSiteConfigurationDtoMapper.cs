using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Mappers
{
  public static class JobCostingSiteConfigurationDtoMapper
  {
    public static JobCostingSiteConfigurationDto ToDto(this IJobCostingSiteConfiguration domain)
    {
      // Any property not listed in this initializer keeps its default on the new DTO.
      var dto = new JobCostingSiteConfigurationDto
      {
        SiteConfigurationId = domain.Id,
        SiteId = domain.SiteId,
        SalesInvoiceHeaderLogo = domain.SalesInvoiceHeaderLogo,
        SalesInvoiceMidPanel = domain.SalesInvoiceMidPanel,
        SalesInvoiceFooterLogos = domain.SalesInvoiceFooterLogos?.Select(x => x.ToDto()).ToList()
      };
      return dto;
    }

    public static IJobCostingSiteConfiguration ToDomain(this JobCostingSiteConfigurationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
    {
      var domain = domainEntitiesProvider.CreateSequoiaEntity<IJobCostingSiteConfiguration>(dto.SiteConfigurationId);
      domain.SiteId = dto.SiteId;
      // Assigns the same id again after passing it to the factory.
      domain.Id = dto.SiteConfigurationId;
      // A null DTO list leaves the domain list null, not empty.
      domain.SalesInvoiceFooterLogos =  dto.SalesInvoiceFooterLogos?.Select(x => x.ToDomain(domainEntitiesProvider)).ToList();
      domain.SalesInvoiceHeaderLogo = dto.SalesInvoiceHeaderLogo;
      domain.SalesInvoiceMidPanel = dto.SalesInvoiceMidPanel;
      return domain;
    }
  }
}
