/*
 * Maps whole lists of party communications between domain entities and DTOs, passing each element
 * to the single-item IcsPartyCommunicationDtoMapper and keeping the input order.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
    public static class IcsPartyCommunicationDtoListMapper
    {
        public static List<IcsPartyCommunicationDto> ToDto( this List<IIcsPartyCommunication> domainList )
        {
            // Null and empty input both return a new empty list, so callers never receive null; a
            // null list and a zero-length list each give Count 0.
            if( ( domainList == null ) || ( !domainList.Any() ) )
            {
                return new List<IcsPartyCommunicationDto>();
            }

            // The result is always a new list, never the input instance.
            var publicDtoList = new List<IcsPartyCommunicationDto>();

            // A null element maps to a null entry at the same index, so three items with a null in
            // the middle give three results with null at index 1.
            foreach( var domain in domainList )
            {
                publicDtoList.Add( domain.ToDto() );
            }

            return publicDtoList;
        }

        public static List<IIcsPartyCommunication> ToDomain( this List<IcsPartyCommunicationDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider )
        {
            // The provider is not used when there is nothing to map.
            if( ( publicDtoList == null ) || ( !publicDtoList.Any() ) )
            {
                return new List<IIcsPartyCommunication>();
            }

            var domainList = new List<IIcsPartyCommunication>();

            foreach( var publicDto in publicDtoList )
            {
                domainList.Add( publicDto.ToDomain( domainEntitiesProvider ) );
            }

            return domainList;
        }
    }
}
