namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers.SafetyAndSecurity
{
    using Sequoia = CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;

    public static class SafetyAndSecurityErrorResponseDtoMapper
    {
        #region "To Dto"

        public static Dto.SafetyAndSecurity.SafetyAndSecurityErrorResponseDto ToDto(this Sequoia.ISafetyAndSecurityErrorResponse domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            // If Errors maps through the error list mapper in this folder, a null Errors becomes
            // an empty list in the DTO, not null.
            var publicDto = new Dto.SafetyAndSecurity.SafetyAndSecurityErrorResponseDto
            {
                Errors = domainObject.Errors.ToDto()
            };

            return publicDto;
        }

        #endregion

        #region "To Domain"

        public static Sequoia.ISafetyAndSecurityErrorResponse ToDomain(this Dto.SafetyAndSecurity.SafetyAndSecurityErrorResponseDto publicDto, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }
            
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<Sequoia.ISafetyAndSecurityErrorResponse>();

            domainObject.Errors = publicDto.Errors.ToDomain(domainEntitiesProvider);

            return domainObject;
        }

        #endregion

    }
}
