/*
 * Converts method of payment lookups between the domain interface and the DTO both ways, using
 * ValueInjecter to copy same-named, same-typed properties.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class MethodOfPaymentLookupDtoMapper
    {
        public static MethodOfPaymentLookupDto ToDto(this IMethodOfPaymentLookup domain)
        {
            var ret = new MethodOfPaymentLookupDto();
            ret.InjectFrom(domain);
            // Written after injection, so the returned DTO always carries the domain Id.
            ret.Id = domain.Id;
            return ret;
        }
        public static IMethodOfPaymentLookup ToDomain(this MethodOfPaymentLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider builds the entity under the DTO's Id. InjectFrom then overwrites
            // matching properties with DTO values.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IMethodOfPaymentLookup>(dto.Id);
            domain.InjectFrom(dto);
            return domain;
        }
    }
}
