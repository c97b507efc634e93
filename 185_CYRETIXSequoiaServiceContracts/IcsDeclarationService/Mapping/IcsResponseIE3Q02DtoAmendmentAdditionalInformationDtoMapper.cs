/*
 * Copies RequestedInformation and AdditionalText of an IE3Q02 amendment additional-information
 * item between the domain entity and its DTO.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
    public static class IcsResponseIE3Q02DtoAmendmentAdditionalInformationDtoMapper
    {
        public static IcsResponseIE3Q02DtoAmendmentAdditionalInformationDto ToDto( this IIcsResponseIE3Q02AmendmentAdditionalInformation domainObject )
        {
            // Null maps to null in both directions, which keeps null items in place when a list is
            // converted.
            if( domainObject == null )
            {
                return null;
            }

            return new IcsResponseIE3Q02DtoAmendmentAdditionalInformationDto
            {
                RequestedInformation = domainObject.RequestedInformation,
                AdditionalText = domainObject.AdditionalText
            };
        }

        public static IIcsResponseIE3Q02AmendmentAdditionalInformation ToDomain( this IcsResponseIE3Q02DtoAmendmentAdditionalInformationDto publicDto, IDomainEntitiesProvider domainEntitiesProvider )
        {
            if( publicDto == null )
            {
                return null;
            }

            // The provider supplies the entity for the interface and is only called for non-null
            // input. Both fields are then assigned as they are, with no trimming or validation.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<IIcsResponseIE3Q02AmendmentAdditionalInformation>();

            domainObject.RequestedInformation = publicDto.RequestedInformation;
            domainObject.AdditionalText = publicDto.AdditionalText;

            return domainObject;
        }
    }
}
