/*
 * Translates badge lookups in both directions. Inbound, the provider creates the entity with the
 * DTO's Id before ValueInjecter copies the matching properties onto it. Outbound, a new DTO is
 * filled the same way and its Id is then set explicitly.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class BadgeLookupDtoMapper
    {
        public static IBadgeLookup ToDomain(this BadgeLookupDto badgeLookupDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var sequoiaEntity = domainEntitiesProvider.CreateSequoiaEntity<IBadgeLookup>(badgeLookupDto.Id);

            sequoiaEntity.InjectFrom(badgeLookupDto);
            return sequoiaEntity;
        }

        public static BadgeLookupDto ToDto(this IBadgeLookup domain)
        {
            var dto = new BadgeLookupDto();

            dto.InjectFrom(domain);
            // This is set last, so it overrides anything the copy put in Id.
            dto.Id = domain.Id;

            return dto;
        }
    }
}
