/*
 * Copies the four transport-means fields between the domain entity and its DTO in both directions:
 * identification number, identification type, means-of-transport type and nationality.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
    public static class IcsPassiveBorderTransportMeansDtoMapper
    {
        public static IcsPassiveBorderTransportMeansDto ToDto( this IIcsPassiveBorderTransportMeans domainObject )
        {
            // A null source returns null in both directions; through this, the list mapper turns
            // null elements into null entries.
            if( domainObject == null )
            {
                return null;
            }

            return new IcsPassiveBorderTransportMeansDto
            {
                IdentificationNumber = domainObject.IdentificationNumber,
                TypeOfIdentification = domainObject.TypeOfIdentification,
                TypeOfMeansOfTransport = domainObject.TypeOfMeansOfTransport,
                Nationality = domainObject.Nationality
            };
        }

        public static IIcsPassiveBorderTransportMeans ToDomain( this IcsPassiveBorderTransportMeansDto publicDto, IDomainEntitiesProvider domainEntitiesProvider )
        {
            if( publicDto == null )
            {
                return null;
            }

            // The provider supplies the concrete entity for the interface and is reached only once
            // the DTO is known to be non-null.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<IIcsPassiveBorderTransportMeans>();

            // Every field is copied by plain assignment with no checks or conversion, so an empty
            // or null value on the DTO arrives unchanged on the entity.
            domainObject.IdentificationNumber = publicDto.IdentificationNumber;
            domainObject.TypeOfIdentification = publicDto.TypeOfIdentification;
            domainObject.TypeOfMeansOfTransport = publicDto.TypeOfMeansOfTransport;
            domainObject.Nationality = publicDto.Nationality;

            return domainObject;
        }
    }
}
