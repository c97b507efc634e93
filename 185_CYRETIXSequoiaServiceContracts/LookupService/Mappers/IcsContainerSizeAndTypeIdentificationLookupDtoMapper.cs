/*
 * Converts the ICS container size-and-type identification lookup between its contract DTO and its
 * domain entity, moving the id, Code, Description and ValidFrom across in both directions.
 */
namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    using Dto;
    using Common.Domain.Entities.Lookup;
    using Common.Domain.Factories;

    public static class IcsContainerSizeAndTypeIdentificationLookupDtoMapper
    {
        public static IIcsContainerSizeAndTypeIdentificationLookup ToDomain(this IcsContainerSizeAndTypeIdentificationLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // IcsContainerSizeAndTypeIdentificationLookupId goes into the provider's create call.
            // A null provider or dto throws NullReferenceException before the entity exists.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IIcsContainerSizeAndTypeIdentificationLookup>(dto.IcsContainerSizeAndTypeIdentificationLookupId);
            domain.Code = dto.Code;
            domain.Description = dto.Description;
            domain.ValidFrom = dto.ValidFrom;
            return domain;
        }

        public static IcsContainerSizeAndTypeIdentificationLookupDto ToDto(this IIcsContainerSizeAndTypeIdentificationLookup domain)
        {
            return new IcsContainerSizeAndTypeIdentificationLookupDto
            {
                IcsContainerSizeAndTypeIdentificationLookupId = domain.Id,
                Code = domain.Code,
                Description = domain.Description,
                ValidFrom = domain.ValidFrom
            };
        }
    }
}
