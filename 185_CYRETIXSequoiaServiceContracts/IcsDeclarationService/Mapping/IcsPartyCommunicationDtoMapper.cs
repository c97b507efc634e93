/*
 * Copies a party communication's Identifier and Type between the domain entity and its DTO, in
 * either direction.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
    public static class IcsPartyCommunicationDtoMapper
    {
        public static IcsPartyCommunicationDto ToDto( this IIcsPartyCommunication domainObject )
        {
            // Null maps to null in both directions, which is how null entries in a list stay null
            // after conversion.
            if( domainObject == null )
            {
                return null;
            }

            return new IcsPartyCommunicationDto
            {
                Identifier = domainObject.Identifier,
                Type = domainObject.Type
            };
        }

        public static IIcsPartyCommunication ToDomain( this IcsPartyCommunicationDto publicDto, IDomainEntitiesProvider domainEntitiesProvider )
        {
            if( publicDto == null )
            {
                return null;
            }

            // The entity comes from the provider rather than a constructor, so the concrete type
            // behind IIcsPartyCommunication is decided there. The provider is reached only for
            // non-null input.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<IIcsPartyCommunication>();

            domainObject.Identifier = publicDto.Identifier;
            domainObject.Type = publicDto.Type;

            return domainObject;
        }
    }
}
