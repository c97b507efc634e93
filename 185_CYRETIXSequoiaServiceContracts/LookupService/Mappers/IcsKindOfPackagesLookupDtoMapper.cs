/*
 * Maps the ICS kind-of-packages lookup between its contract DTO and its domain entity, copying the
 * id, Code, Description and ValidFrom unchanged both ways.
 */
namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    using Dto;
    using Common.Domain.Entities.Lookup;
    using Common.Domain.Factories;

    public static class IcsKindOfPackagesLookupDtoMapper
    {
        public static IIcsKindOfPackagesLookup ToDomain(this IcsKindOfPackagesLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // IcsKindOfPackagesLookupId feeds the provider's create call. A null dto throws
            // NullReferenceException at this first access.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IIcsKindOfPackagesLookup>(dto.IcsKindOfPackagesLookupId);
            domain.Code = dto.Code;
            domain.Description = dto.Description;
            domain.ValidFrom = dto.ValidFrom;
            return domain;
        }

        public static IcsKindOfPackagesLookupDto ToDto(this IIcsKindOfPackagesLookup domain)
        {
            // ToDto builds a new DTO on each call and reads the id from domain.Id.
            return new IcsKindOfPackagesLookupDto
            {
                IcsKindOfPackagesLookupId = domain.Id,
                Code = domain.Code,
                Description = domain.Description,
                ValidFrom = domain.ValidFrom
            };
        }
    }
}
