/*
 * Maps specific circumstance type lookups between dto and domain entity by explicit assignment.
 * The dto's SafetyAndSecuritySpecificCircumstanceTypeLookupId becomes the entity Id via the
 * provider and is refilled from domain.Id in ToDto. Code and Description copy under their own
 * names. No ValidFrom is mapped, so a round trip carries three fields.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class SafetyAndSecuritySpecificCircumstanceTypeLookupDtoMapper
    {
        public static ISafetyAndSecuritySpecificCircumstanceTypeLookup ToDomain(this SafetyAndSecuritySpecificCircumstanceTypeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // A null dto throws on this id read before anything is created.
            var entity = domainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecuritySpecificCircumstanceTypeLookup>(dto.SafetyAndSecuritySpecificCircumstanceTypeLookupId);
            entity.Code = dto.Code;
            entity.Description = dto.Description;
            return entity;
        }

        public static SafetyAndSecuritySpecificCircumstanceTypeLookupDto ToDto(this ISafetyAndSecuritySpecificCircumstanceTypeLookup domain)
        {
            // Only Id, Code and Description reach the dto.
            return new SafetyAndSecuritySpecificCircumstanceTypeLookupDto
                   {
                       SafetyAndSecuritySpecificCircumstanceTypeLookupId = domain.Id,
                       Code = domain.Code,
                       Description = domain.Description,
                   };
        }
    }
}
