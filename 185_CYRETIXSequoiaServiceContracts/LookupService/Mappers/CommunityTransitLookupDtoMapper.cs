/*
 * Provides the pair of extension methods that turn a community transit lookup DTO into a domain
 * entity and back, copying same-named properties with ValueInjecter.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CommunityTransitLookupDtoMapper
    {
        public static ICommunityTransitLookup ToDomain(this CommunityTransitLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity comes from the provider for dto.Id, then receives the DTO's matching
            // properties.
            var result = domainEntitiesProvider.CreateSequoiaEntity<ICommunityTransitLookup>(dto.Id);
            result.InjectFrom(dto);
            return result;
        }

        public static CommunityTransitLookupDto ToDto(this ICommunityTransitLookup domain)
        {
            var dto = new CommunityTransitLookupDto();
            dto.InjectFrom(domain);
            // Id is copied by hand after injection, so the returned DTO ends up with the domain
            // Id.
            dto.Id = domain.Id;
            return dto;
        }
    }
}
