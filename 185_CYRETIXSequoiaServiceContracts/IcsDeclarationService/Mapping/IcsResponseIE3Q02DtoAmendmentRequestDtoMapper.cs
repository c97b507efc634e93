/*
 * Converts an IE3Q02 amendment request, its Reference plus its AdditionalInformation collection,
 * between the domain entity and the DTO.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
    public static class IcsResponseIE3Q02DtoAmendmentRequestDtoMapper
    {
        public static IcsResponseIE3Q02DtoAmendmentRequestDto ToDto( this IIcsResponseIE3Q02AmendmentRequest domainObject )
        {
            // Null gives null in both directions.
            if( domainObject == null )
            {
                return null;
            }

            // AdditionalInformation.ToDto() is an extension call, so a null collection reaches the
            // nested mapper instead of throwing here.
            return new IcsResponseIE3Q02DtoAmendmentRequestDto
            {
                Reference = domainObject.Reference,
                AdditionalInformation = domainObject.AdditionalInformation.ToDto()
            };
        }

        public static IIcsResponseIE3Q02AmendmentRequest ToDomain( this IcsResponseIE3Q02DtoAmendmentRequestDto publicDto, IDomainEntitiesProvider domainEntitiesProvider )
        {
            if( publicDto == null )
            {
                return null;
            }

            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<IIcsResponseIE3Q02AmendmentRequest>();

            domainObject.Reference = publicDto.Reference;
            // The provider that created the request entity is reused for the nested items.
            domainObject.AdditionalInformation = publicDto.AdditionalInformation.ToDomain( domainEntitiesProvider );

            return domainObject;
        }
    }
}
