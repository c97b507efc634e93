using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class UnLocationLookupDtoMapper
    {
        public static IUnLocationLookup ToDomain(this UnLocationLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var sequoiaEntity = domainEntitiesProvider.CreateSequoiaEntity<IUnLocationLookup>(dto.Id);

            sequoiaEntity.InjectFrom(dto);

            return sequoiaEntity;
        }

        public static UnLocationLookupDto ToDto(this IUnLocationLookup domain)
        {
            var dto = new UnLocationLookupDto();

            dto.InjectFrom(domain);
            // Set after the copy, so this Id is the one the caller receives.
            dto.Id = domain.Id;

            return dto;
        }
    }
}
