using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CtcRepresentativeStatusCodeLookupDtoMapper
    {
        public static ICtcRepresentativeStatusCodeLookup ToDomain(this CtcRepresentativeStatusCodeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The id is passed to the factory call, and the other three fields are assigned one by
            // one afterwards.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcRepresentativeStatusCodeLookup>(dto.CtcRepresentativeStatusCodeLookupId);
            domain.Code = dto.Code;
            domain.Description = dto.Description;
            domain.ValidFrom = dto.ValidFrom;
            return domain;
        }

        public static CtcRepresentativeStatusCodeLookupDto ToDto(this ICtcRepresentativeStatusCodeLookup domain)
        {
            return new CtcRepresentativeStatusCodeLookupDto
            {
                CtcRepresentativeStatusCodeLookupId = domain.Id,
                Code = domain.Code,
                Description = domain.Description,
                ValidFrom = domain.ValidFrom
            };
        }
    }
}
