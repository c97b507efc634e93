/*
 * Translates one special mention between its domain interface and its DTO, carrying just the
 * AdditionalInformationCoded value.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers.SafetyAndSecurity
{
    public static class SafetyAndSecuritySpecialMentionDtoMapper
    {
        public static SafetyAndSecuritySpecialMentionDto ToDto(this ISafetyAndSecuritySpecialMention domainObject)
        {
            // Null in gives null out, which the list mapper relies on to keep null elements in
            // place.
            if (domainObject == null)
                return null;

            // The value is assigned as it is, with no check or trimming.
            var aSafetyAndSecuritySpecialMentionDto = new SafetyAndSecuritySpecialMentionDto
            {
                AdditionalInformationCoded = domainObject.AdditionalInformationCoded
            };

            return aSafetyAndSecuritySpecialMentionDto;
        }

        public static ISafetyAndSecuritySpecialMention ToDomain(this SafetyAndSecuritySpecialMentionDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
                return null;

            // The entity is obtained from the provider's CreateSequoiaEntity, so a null provider
            // fails here once a non-null DTO arrives.
            var aSafetyAndSecuritySpecialMention = domainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecuritySpecialMention>();
            aSafetyAndSecuritySpecialMention.AdditionalInformationCoded =
                publicDto.AdditionalInformationCoded;

            return aSafetyAndSecuritySpecialMention;
        }
    }
}
