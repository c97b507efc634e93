/*
 * Copies a place's Location, UnLocode and Country between the domain entity and its DTO.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
    public static class IcsPlaceDtoMapper
    {
        public static IcsPlaceDto ToDto( this IIcsPlace domainObject )
        {
            // Null in gives null out, both ways.
            if( domainObject == null )
            {
                return null;
            }

            return new IcsPlaceDto
            {
                Location = domainObject.Location,
                UnLocode = domainObject.UnLocode,
                Country = domainObject.Country
            };
        }

        public static IIcsPlace ToDomain( this IcsPlaceDto publicDto, IDomainEntitiesProvider domainEntitiesProvider )
        {
            if( publicDto == null )
            {
                return null;
            }

            // The entity is obtained from the provider only after the null check. Its three fields
            // are then set by plain assignment, so empty or null values pass through unchanged.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<IIcsPlace>();

            domainObject.Location = publicDto.Location;
            domainObject.UnLocode = publicDto.UnLocode;
            domainObject.Country = publicDto.Country;

            return domainObject;
        }
    }
}
