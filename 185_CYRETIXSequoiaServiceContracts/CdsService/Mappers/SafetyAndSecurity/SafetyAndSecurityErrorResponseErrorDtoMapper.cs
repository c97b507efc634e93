/*
 * Converts one error entry between domain entity and DTO, copying ErrorCode, Errors, ErrorPointer
 * and ErrorDescription unchanged both ways. Here Errors is assigned as a plain property rather
 * than run through a mapper, unlike the Errors collection on the error response. Null input
 * returns null, so the error list mapper keeps null entries as nulls.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers.SafetyAndSecurity
{
    using Sequoia = CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;

    public static class SafetyAndSecurityErrorResponseErrorDtoMapper
    {
        #region "To Dto"

        public static Dto.SafetyAndSecurity.SafetyAndSecurityErrorResponseErrorDto ToDto(this Sequoia.ISafetyAndSecurityErrorResponseError domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            var publicDto = new Dto.SafetyAndSecurity.SafetyAndSecurityErrorResponseErrorDto
            {
                ErrorCode = domainObject.ErrorCode, 
                Errors = domainObject.Errors, 
                ErrorPointer = domainObject.ErrorPointer, 
                ErrorDescription = domainObject.ErrorDescription 
            };

            return publicDto;
        }

        #endregion

        #region "To Domain"

        public static Sequoia.ISafetyAndSecurityErrorResponseError ToDomain(this Dto.SafetyAndSecurity.SafetyAndSecurityErrorResponseErrorDto publicDto, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }
            
            // The entity is created by the provider and then filled field by field, and a null DTO
            // returns before the provider is used.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<Sequoia.ISafetyAndSecurityErrorResponseError>();

            domainObject.ErrorCode = publicDto.ErrorCode;
            domainObject.Errors = publicDto.Errors;
            domainObject.ErrorPointer = publicDto.ErrorPointer;
            domainObject.ErrorDescription = publicDto.ErrorDescription;

            return domainObject;
        }

        #endregion

    }
}
