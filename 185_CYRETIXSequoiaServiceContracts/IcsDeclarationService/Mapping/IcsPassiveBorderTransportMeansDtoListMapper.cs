/*
 * Maps lists of passive border transport means between domain entities and DTOs, one element at a
 * time via IcsPassiveBorderTransportMeansDtoMapper, preserving order and count.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
    public static class IcsPassiveBorderTransportMeansDtoListMapper
    {
        public static List<IcsPassiveBorderTransportMeansDto> ToDto( this List<IIcsPassiveBorderTransportMeans> domainList )
        {
            // Null or empty input returns a fresh empty list, never null, so code reading the
            // result can iterate it without a null check.
            if( ( domainList == null ) || ( !domainList.Any() ) )
            {
                return new List<IcsPassiveBorderTransportMeansDto>();
            }

            var publicDtoList = new List<IcsPassiveBorderTransportMeansDto>();

            foreach( var domain in domainList )
            {
                // Each element is converted independently, so duplicates stay duplicated and null
                // elements become null entries.
                publicDtoList.Add( domain.ToDto() );
            }

            return publicDtoList;
        }

        public static List<IIcsPassiveBorderTransportMeans> ToDomain( this List<IcsPassiveBorderTransportMeansDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider )
        {
            // Returning before the loop means an empty list never touches the provider.
            if( ( publicDtoList == null ) || ( !publicDtoList.Any() ) )
            {
                return new List<IIcsPassiveBorderTransportMeans>();
            }

            var domainList = new List<IIcsPassiveBorderTransportMeans>();

            foreach( var publicDto in publicDtoList )
            {
                // Each element gets its own entity from the provider passed in.
                domainList.Add( publicDto.ToDomain( domainEntitiesProvider ) );
            }

            return domainList;
        }
    }
}
