/*
 * Maps currency lookups between DTO and domain. Creation through the entities provider takes the
 * DTO's Id, and ValueInjecter then copies the same-named, same-typed properties. The reverse
 * mapping fills a new DTO the same way and overwrites its Id with the domain Id.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CurrencyLookupDtoMapper
    {
        public static ICurrencyLookup ToDomain(this CurrencyLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var sequoiaEntity = domainEntitiesProvider.CreateSequoiaEntity<ICurrencyLookup>(dto.Id);

            sequoiaEntity.InjectFrom(dto);

            return sequoiaEntity;
        }

        public static CurrencyLookupDto ToDto(this ICurrencyLookup domain)
        {
            var dto = new CurrencyLookupDto();

            // Id is written again on the next line, so any value copied here into Id is replaced.
            dto.InjectFrom(domain);
            dto.Id = domain.Id;

            return dto;
        }
    }
}
