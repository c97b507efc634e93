/*
 * Copies a single seal's identification number between the domain interface and its DTO, and
 * returns null for null input in either direction.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers.SafetyAndSecurity
{
    public static class SafetyAndSecuritySealDtoMapper
    {
        public static SafetyAndSecuritySealDto ToDto(this ISafetyAndSecuritySeal domainObject)
        {
            if (domainObject == null)
                return null;

            // Only IdentificationNumber is carried, and no other state on the domain object is
            // copied.
            var aSafetyAndSecuritySealDto = new SafetyAndSecuritySealDto
            {
                IdentificationNumber = domainObject.IdentificationNumber
            };

            return aSafetyAndSecuritySealDto;
        }

        /// <summary>
        /// Domain objects are created through the provider rather than with new, so the concrete
        /// type comes from the provider. The provider must be non-null whenever publicDto is
        /// non-null.
        /// </summary>
        public static ISafetyAndSecuritySeal ToDomain(this SafetyAndSecuritySealDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
                return null;

            var aSafetyAndSecuritySeal = domainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecuritySeal>();
            aSafetyAndSecuritySeal.IdentificationNumber =
                publicDto.IdentificationNumber;

            return aSafetyAndSecuritySeal;
        }
    }
}
