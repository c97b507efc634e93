namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers.SafetyAndSecurity
{
    using Sequoia = CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;

    public static class SafetyAndSecurityContainerDtoMapper
    {
        #region "To Dto"

        public static Dto.SafetyAndSecurity.SafetyAndSecurityContainerDto ToDto(this Sequoia.ISafetyAndSecurityContainer domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            var publicDto = new Dto.SafetyAndSecurity.SafetyAndSecurityContainerDto
            {
                Number = domainObject.Number 
            };

            return publicDto;
        }

        #endregion

        #region "To Domain"

        public static Sequoia.ISafetyAndSecurityContainer ToDomain(this Dto.SafetyAndSecurity.SafetyAndSecurityContainerDto publicDto, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }
            
            // The entity comes from the provider rather than from a constructor, since only its
            // interface is known here.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<Sequoia.ISafetyAndSecurityContainer>();

            domainObject.Number = publicDto.Number;

            return domainObject;
        }

        #endregion

    }
}
