/*
 * Converts representation lookups between the domain interface and the DTO in both directions,
 * using ValueInjecter's copy of properties matched by name and type.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class RepresentationLookupDtoMapper
    {
        public static RepresentationLookupDto ToDto(this IRepresentationLookup domain)
        {
            var ret = new RepresentationLookupDto();
            ret.InjectFrom(domain);
            // Assigned after injection so the DTO's Id always reflects the domain Id.
            ret.Id = domain.Id;
            return ret;
        }

        public static IRepresentationLookup ToDomain(this RepresentationLookupDto representationLookupDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The DTO's Id is read first, so a null DTO throws before the provider runs. The new
            // entity then takes the DTO's matching values through injection.
            var representationLookup = domainEntitiesProvider.CreateSequoiaEntity<IRepresentationLookup>(representationLookupDto.Id);
            representationLookup.InjectFrom(representationLookupDto);
            return representationLookup;
        }
    }
}
