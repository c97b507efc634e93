/*
 * Converts SMTP configurations between DTO and domain form. Matching properties are injected, then
 * the key and the Type field are set by hand, since Type is an int on the DTO and an enum on the
 * entity.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Email;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Mappers
{
    public static class SmtpConfigurationDtoMapper
    {
        public static ISmtpConfiguration ToDomain(this SmtpConfigurationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var smtpConfiguration = domainEntitiesProvider.CreateSequoiaEntity<ISmtpConfiguration>(dto.SmtpConfigurationId);
            smtpConfiguration.InjectFrom(dto);
            // Casting an int to an enum does no range check, so an undefined number such as 99
            // passes through unchanged as an enum value.
            smtpConfiguration.Type = (Common.Domain.Enum.SmtpConfigurationType)dto.Type;

            return smtpConfiguration;
        }

        public static SmtpConfigurationDto ToDto(this ISmtpConfiguration domain)
        {
            var dto = new SmtpConfigurationDto();
            dto.InjectFrom(domain);
            dto.SmtpConfigurationId = domain.Id;
            // The enum's underlying number is sent, so a value with underlying number 2 arrives as
            // 2.
            dto.Type = (int)domain.Type;
            return dto;
        }
    }
}
