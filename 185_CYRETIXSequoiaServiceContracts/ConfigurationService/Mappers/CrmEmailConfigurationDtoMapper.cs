using CYRETIX.Sequoia.Common.Domain.Entities.Email;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Mappers
{
    public static class CrmEmailConfigurationDtoMapper
    {
        public static ICrmEmailConfiguration ToDomain(this CrmEmailConfigurationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var crmEmailConfiguration = domainEntitiesProvider.CreateSequoiaEntity<ICrmEmailConfiguration>(dto.CrmEmailConfigurationId);
            crmEmailConfiguration.InjectFrom(dto);
            // A null nested SMTP DTO is skipped, which leaves the entity's SmtpConfiguration as
            // creation and injection left it.
            if (dto.SmtpConfiguration != null)
            {
                crmEmailConfiguration.SmtpConfiguration = dto.SmtpConfiguration.ToDomain(domainEntitiesProvider);
            }

            return crmEmailConfiguration;
        }

        public static CrmEmailConfigurationDto ToDto(this ICrmEmailConfiguration domain)
        {
            var dto = new CrmEmailConfigurationDto();
            dto.InjectFrom(domain);
            // The identifier names differ between the two sides, so the entity Id is copied
            // explicitly.
            dto.CrmEmailConfigurationId = domain.Id;
            if (domain.SmtpConfiguration != null)
            {
                dto.SmtpConfiguration = domain.SmtpConfiguration.ToDto();
            }

            return dto;
        }
    }
}
