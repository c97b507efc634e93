namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers.SafetyAndSecurity
{
    using Sequoia = CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;

    public static class SafetyAndSecurityDocumentDtoMapper
    {
        #region "To Dto"

        public static Dto.SafetyAndSecurity.SafetyAndSecurityDocumentDto ToDto(this Sequoia.ISafetyAndSecurityDocument domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            var publicDto = new Dto.SafetyAndSecurity.SafetyAndSecurityDocumentDto
            {
                Type = domainObject.Type, 
                Reference = domainObject.Reference 
            };

            return publicDto;
        }

        #endregion

        #region "To Domain"

        public static Sequoia.ISafetyAndSecurityDocument ToDomain(this Dto.SafetyAndSecurity.SafetyAndSecurityDocumentDto publicDto, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }
            
            // The provider is touched only after the null check, so a null DTO needs no provider.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<Sequoia.ISafetyAndSecurityDocument>();

            domainObject.Type = publicDto.Type;
            domainObject.Reference = publicDto.Reference;

            return domainObject;
        }

        #endregion

    }
}
