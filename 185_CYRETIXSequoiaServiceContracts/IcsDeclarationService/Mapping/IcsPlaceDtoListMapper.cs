/*
 * Maps lists of places between domain entities and DTOs by passing each element to
 * IcsPlaceDtoMapper, keeping order.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
    public static class IcsPlaceDtoListMapper
    {
        public static List<IcsPlaceDto> ToDto( this List<IIcsPlace> domainList )
        {
            // Null and empty lists both give a new empty list, never null.
            if( ( domainList == null ) || ( !domainList.Any() ) )
            {
                return new List<IcsPlaceDto>();
            }

            // The result is always a new list, so adding or removing items on it leaves the
            // caller's list untouched.
            var publicDtoList = new List<IcsPlaceDto>();

            foreach( var domain in domainList )
            {
                publicDtoList.Add( domain.ToDto() );
            }

            return publicDtoList;
        }

        public static List<IIcsPlace> ToDomain( this List<IcsPlaceDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider )
        {
            // With nothing to map, the provider is never used. A null element later in the list
            // maps to a null entry at the same position.
            if( ( publicDtoList == null ) || ( !publicDtoList.Any() ) )
            {
                return new List<IIcsPlace>();
            }

            var domainList = new List<IIcsPlace>();

            foreach( var publicDto in publicDtoList )
            {
                domainList.Add( publicDto.ToDomain( domainEntitiesProvider ) );
            }

            return domainList;
        }
    }
}
