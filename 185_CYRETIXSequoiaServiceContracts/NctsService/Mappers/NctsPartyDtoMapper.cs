/*
 * Maps NCTS parties both ways between NctsPartyDto and the domain entity. ValueInjecter copies the
 * matching properties, the entity is created with the DTO's NctsPartyId, and the nested account
 * and country are converted through their own mappers only when they are present.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Mappers
{
    public static class NctsPartyDtoMapper
    {
        public static INctsParty ToDomain(this NctsPartyDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity must exist before InjectFrom runs, because properties are copied onto
            // this provider-created instance that already carries NctsPartyId.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<INctsParty>(dto.NctsPartyId);
            domain.InjectFrom(dto);
            if (dto.Account != null)
            {
                domain.Account = dto.Account.ToDomain(domainEntitiesProvider);
            }

            if (dto.Country != null)
            {
                domain.Country = dto.Country.ToDomain(domainEntitiesProvider);
            }

            return domain;
        }

        public static NctsPartyDto ToDto(this INctsParty domain)
        {
            var dto = new NctsPartyDto();
            dto.InjectFrom(domain);
            // Set after InjectFrom so this value is final; the cast throws if the domain Id holds
            // no Guid.
            dto.NctsPartyId = (System.Guid)domain.Id;
            if (domain.Account != null)
            {
                dto.Account = domain.Account.ToDto();
            }

            if (domain.Country != null)
            {
                dto.Country = domain.Country.ToDto();
            }
            return dto;
        }
    }
}
