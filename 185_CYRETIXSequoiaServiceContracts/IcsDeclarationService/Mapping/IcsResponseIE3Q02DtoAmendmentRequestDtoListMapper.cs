/*
 * Maps lists of IE3Q02 amendment requests between domain entities and DTOs, passing each one to
 * IcsResponseIE3Q02DtoAmendmentRequestDtoMapper, which in turn converts that request's nested
 * additional information.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
    public static class IcsResponseIE3Q02DtoAmendmentRequestDtoListMapper
    {
        public static List<IcsResponseIE3Q02DtoAmendmentRequestDto> ToDto( this List<IIcsResponseIE3Q02AmendmentRequest> domainList )
        {
            // Null or empty input returns a new empty list rather than null.
            if( ( domainList == null ) || ( !domainList.Any() ) )
            {
                return new List<IcsResponseIE3Q02DtoAmendmentRequestDto>();
            }

            var publicDtoList = new List<IcsResponseIE3Q02DtoAmendmentRequestDto>();

            foreach( var domain in domainList )
            {
                // Order and count are kept; a null request becomes a null entry at the same index.
                publicDtoList.Add( domain.ToDto() );
            }

            return publicDtoList;
        }

        public static List<IIcsResponseIE3Q02AmendmentRequest> ToDomain( this List<IcsResponseIE3Q02DtoAmendmentRequestDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider )
        {
            // No provider call happens for empty input.
            if( ( publicDtoList == null ) || ( !publicDtoList.Any() ) )
            {
                return new List<IIcsResponseIE3Q02AmendmentRequest>();
            }

            var domainList = new List<IIcsResponseIE3Q02AmendmentRequest>();

            foreach( var publicDto in publicDtoList )
            {
                // The same provider is handed to every request and, through it, to their nested
                // items.
                domainList.Add( publicDto.ToDomain( domainEntitiesProvider ) );
            }

            return domainList;
        }
    }
}
