/*
 * Maps site configuration footers between DTO and domain form by assigning each of four properties
 * by hand, with no injection. Any property added to either type must therefore be added to both
 * methods.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Mappers
{
    public static class SiteConfigurationFooterDtoMapper
    {
        public static ISiteConfigurationFooter ToDomain(this SiteConfigurationFooterDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // No key is passed at creation; the DTO's SiteConfigurationFooterId is written to Id
            // directly afterwards.
            var siteConfiguration = domainEntitiesProvider.CreateSequoiaEntity<ISiteConfigurationFooter>();
            siteConfiguration.Id = dto.SiteConfigurationFooterId;
            siteConfiguration.CurrencyCode = dto.CurrencyCode;
            siteConfiguration.FooterLogo = dto.FooterLogo;
            siteConfiguration.IsDefault = dto.IsDefault;

            return siteConfiguration;
        }

        public static SiteConfigurationFooterDto ToDto(this ISiteConfigurationFooter domain)
        {
            // Id maps to SiteConfigurationFooterId, while the other three properties share names
            // on both sides.
            var dto = new SiteConfigurationFooterDto
            {
                SiteConfigurationFooterId = domain.Id,
                CurrencyCode = domain.CurrencyCode,
                FooterLogo = domain.FooterLogo,
                IsDefault = domain.IsDefault
            };

            return dto;
        }
    }
}
