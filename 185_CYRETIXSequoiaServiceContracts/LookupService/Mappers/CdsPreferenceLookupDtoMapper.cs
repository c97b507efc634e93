/*
 * Maps preference lookups both ways between the service DTO and the domain entity, with
 * ValueInjecter copying the name-and-type matches.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CdsPreferenceLookupDtoMapper
    {
        public static ICdsPreferenceLookup ToDomain(this CdsPreferenceLookupDto dto,
                                                    IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity is created from dto.Id, and a null DTO throws here.
            var resultDomain = domainEntitiesProvider.CreateSequoiaEntity<ICdsPreferenceLookup>(dto.Id);
            resultDomain.InjectFrom(dto);
            return resultDomain;
        }

        public static CdsPreferenceLookupDto ToDto(this ICdsPreferenceLookup domain)
        {
            var resultDto = new CdsPreferenceLookupDto();
            // No explicit Id step follows, so the DTO's Id comes from the injection alone.
            resultDto.InjectFrom(domain);
            return resultDto;
        }
    }
}
