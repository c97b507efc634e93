using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Mappers;
using System.Linq;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Mappers
{
    public static class JobCostingSiteConfigurationDtoMapper
    {
        /// <summary>
        /// Converts a Job Costing Site Configuration domain object to a dto item
        /// </summary>
        /// <param name="domain">The domain object</param>
        /// <returns>The dto object</returns>
        public static JobCostingSiteConfigurationDto ToDto(this IJobCostingSiteConfiguration domain)
        {
            var dto = new JobCostingSiteConfigurationDto()
            {
                SiteConfigurationId = domain.Id,
                SiteId = domain.SiteId,
                SalesInvoiceHeaderLogo = domain.SalesInvoiceHeaderLogo,
                SalesInvoiceMidPanel = domain.SalesInvoiceMidPanel,
                SalesInvoiceFooterLogos = domain.SalesInvoiceFooterLogos?.Select(x => x.ToDto()).ToList()
            };
            return dto;
        }

        /// <summary>
        /// Converts a Job Costing Site Configuration dto to a domain layer object
        /// </summary>
        /// <param name="dto">The dto object</param>
        /// <param name="domainEntitiesProvider"></param>
        /// <returns>The domain layer object</returns>
        public static IJobCostingSiteConfiguration ToDomain(this JobCostingSiteConfigurationDto dto,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IJobCostingSiteConfiguration>(dto.SiteConfigurationId);
            domain.SiteId = dto.SiteId;
            domain.Id = dto.SiteConfigurationId;
            domain.SalesInvoiceFooterLogos = dto.SalesInvoiceFooterLogos?.Select(x => x.ToDomain(domainEntitiesProvider)).ToList();
            domain.SalesInvoiceHeaderLogo = dto.SalesInvoiceHeaderLogo;
            domain.SalesInvoiceMidPanel = dto.SalesInvoiceMidPanel;
            return domain;
        }
    }
}
