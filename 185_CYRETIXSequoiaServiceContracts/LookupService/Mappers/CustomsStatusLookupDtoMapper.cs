using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CustomsStatusLookupDtoMapper
    {
        public static ICustomsStatusLookup ToDomain(this CustomsStatusLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var sequoiaEntity = domainEntitiesProvider.CreateSequoiaEntity<ICustomsStatusLookup>(dto.Id);

            sequoiaEntity.InjectFrom(dto);

            return sequoiaEntity;
        }

        public static CustomsStatusLookupDto ToDto(this ICustomsStatusLookup domain)
        {
            var dto = new CustomsStatusLookupDto();

            // No separate assignment follows, so every DTO value comes from this by-name copy
            // alone.
            dto.InjectFrom(domain);

            return dto;
        }
    }
}
