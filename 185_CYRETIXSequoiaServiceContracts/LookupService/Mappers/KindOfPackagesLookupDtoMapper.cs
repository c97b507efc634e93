using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class KindOfPackagesLookupDtoMapper
    {
        public static IKindOfPackagesLookup ToDomain(this KindOfPackagesLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Neither dto nor the provider is checked, so a null in either throws
            // NullReferenceException here.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IKindOfPackagesLookup>(dto.KindOfPackagesLookupId);
            domain.Description = dto.Description;
            domain.Code = dto.Code;
            domain.ValidFrom = dto.ValidFrom;
            return domain;
        }

        public static KindOfPackagesLookupDto ToDto(this IKindOfPackagesLookup domain)
        {
            return new KindOfPackagesLookupDto
            {
                KindOfPackagesLookupId = domain.Id,
                Description = domain.Description,
                Code = domain.Code,
                ValidFrom = domain.ValidFrom
            };
        }
    }
}
