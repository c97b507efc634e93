using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class SafetyAndSecurityTransportModeLookupDtoMapper
    {
        public static ISafetyAndSecurityTransportModeLookup ToDomain(this SafetyAndSecurityTransportModeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var entity = domainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityTransportModeLookup>(dto.SafetyAndSecurityTransportModeLookupId);
            // This lookup has Mode where the similar mappers have Code, and both sides use that
            // name.
            entity.Mode = dto.Mode;
            entity.Description = dto.Description;
            return entity;
        }

        public static SafetyAndSecurityTransportModeLookupDto ToDto(this ISafetyAndSecurityTransportModeLookup domain)
        {
            // Any entity property other than Id, Mode and Description is left out of the dto.
            return new SafetyAndSecurityTransportModeLookupDto
                   {
                       SafetyAndSecurityTransportModeLookupId = domain.Id,
                       Mode = domain.Mode,
                       Description = domain.Description,
                   };
        }
    }
}
