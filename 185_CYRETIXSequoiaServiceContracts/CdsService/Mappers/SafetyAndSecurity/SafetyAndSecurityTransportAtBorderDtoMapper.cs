/*
 * Copies the two transport-at-border values, Nationality and IdentificationNumber, between the
 * domain interface and the DTO. Null input returns null in either direction.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers.SafetyAndSecurity
{
    public static class SafetyAndSecurityTransportAtBorderDtoMapper
    {
        public static SafetyAndSecurityTransportAtBorderDto ToDto(this ISafetyAndSecurityTransportAtBorder domainObject)
        {
            if (domainObject == null)
                return null;

            // Both properties are copied as they are, with no validation here, so empty or
            // malformed values pass through unchanged.
            var aSafetyAndSecurityTransportAtBorderDto = new SafetyAndSecurityTransportAtBorderDto
            {
                Nationality = domainObject.Nationality,
                IdentificationNumber = domainObject.IdentificationNumber
            };

            return aSafetyAndSecurityTransportAtBorderDto;
        }

        public static ISafetyAndSecurityTransportAtBorder ToDomain(this SafetyAndSecurityTransportAtBorderDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
                return null;

            // The domain instance comes from the provider, and the two fields are then set one by
            // one on that instance, which is what the method returns.
            var aSafetyAndSecurityTransportAtBorder = domainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityTransportAtBorder>();
            aSafetyAndSecurityTransportAtBorder.Nationality =
                publicDto.Nationality;
            aSafetyAndSecurityTransportAtBorder.IdentificationNumber =
                publicDto.IdentificationNumber;

            return aSafetyAndSecurityTransportAtBorder;
        }
    }
}
