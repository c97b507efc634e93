using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class SubDivisionLookupDtoMapper
    {
        public static ISubDivisionLookup ToDomain(this SubDivisionLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            ISubDivisionLookup domain = domainEntitiesProvider.CreateSequoiaEntity<ISubDivisionLookup>(dto.Id);

            domain.InjectFrom(dto);

            return domain;
        }
        public static SubDivisionLookupDto ToDto(this ISubDivisionLookup domain)
        {
            SubDivisionLookupDto dto = new SubDivisionLookupDto();

            dto.InjectFrom(domain);

            // Follows injection, so the DTO always ends with the entity's Id.
            dto.Id = domain.Id;

            return dto;
        }
    }
}
