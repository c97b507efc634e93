/*
 * Converts special mentions lookups between DTO and domain entity, carrying the id, Code and
 * Description in both directions.
 */
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class SafetyAndSecuritySpecialMentionsLookupDtoMapper
    {
        public static ISafetyAndSecuritySpecialMentionsLookup ToDomain(this SafetyAndSecuritySpecialMentionsLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider creates the entity for the DTO's id; the two values below are then
            // copied without checks, so null or empty values pass through to the entity.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecuritySpecialMentionsLookup>(dto.SafetyAndSecuritySpecialMentionsLookupId);

            domain.Code = dto.Code;
            domain.Description = dto.Description;
            
            return domain;
        }

        public static SafetyAndSecuritySpecialMentionsLookupDto ToDto(this ISafetyAndSecuritySpecialMentionsLookup domain)
        {
            return new SafetyAndSecuritySpecialMentionsLookupDto
            {
                SafetyAndSecuritySpecialMentionsLookupId = domain.Id,
                Code = domain.Code,
                Description = domain.Description
            };
        }
    }
}
