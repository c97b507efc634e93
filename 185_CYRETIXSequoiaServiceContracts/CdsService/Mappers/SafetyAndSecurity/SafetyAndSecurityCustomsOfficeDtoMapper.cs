/*
 * Converts a customs office entry between its domain entity and DTO, copying ReferenceNumber and
 * ExpectedDateOfArrivalUtc both ways with no conversion, so the date passes through as held and is
 * not shifted to UTC here. Null input gives null output, and the list mapper relies on that to
 * carry null elements through.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers.SafetyAndSecurity
{
    using Sequoia = CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;

    public static class SafetyAndSecurityCustomsOfficeDtoMapper
    {
        #region "To Dto"

        public static Dto.SafetyAndSecurity.SafetyAndSecurityCustomsOfficeDto ToDto(this Sequoia.ISafetyAndSecurityCustomsOffice domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            var publicDto = new Dto.SafetyAndSecurity.SafetyAndSecurityCustomsOfficeDto
            {
                ReferenceNumber = domainObject.ReferenceNumber, 
                ExpectedDateOfArrivalUtc = domainObject.ExpectedDateOfArrivalUtc 
            };

            return publicDto;
        }

        #endregion

        #region "To Domain"

        public static Sequoia.ISafetyAndSecurityCustomsOffice ToDomain(this Dto.SafetyAndSecurity.SafetyAndSecurityCustomsOfficeDto publicDto, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }
            
            // The entity is created through the provider, which must be non-null once the DTO is
            // known to be non-null; a null DTO returns above and never reaches the provider.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<Sequoia.ISafetyAndSecurityCustomsOffice>();

            domainObject.ReferenceNumber = publicDto.ReferenceNumber;
            domainObject.ExpectedDateOfArrivalUtc = publicDto.ExpectedDateOfArrivalUtc;

            return domainObject;
        }

        #endregion

    }
}
