/*
 * Maps tax rate lookups between the domain interface and the DTO both ways, using ValueInjecter's
 * same-name, same-type property copy.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class TaxRateLookupDtoMapper
    {
        public static TaxRateLookupDto ToDto(this ITaxRateLookup domain)
        {
            var ret = new TaxRateLookupDto();
            ret.InjectFrom(domain);
            // Set after injection so the DTO ends up with the domain Id.
            ret.Id = domain.Id;
            return ret;
        }
        public static ITaxRateLookup ToDomain(this TaxRateLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Created by the provider with the DTO's Id, then overwritten by matching DTO values.
            // A null DTO throws on this Id read.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ITaxRateLookup>(dto.Id);
            domain.InjectFrom(dto);
            return domain;
        }
    }
}
