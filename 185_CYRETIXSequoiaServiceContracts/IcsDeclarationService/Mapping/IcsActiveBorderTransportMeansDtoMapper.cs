using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
    public static class IcsActiveBorderTransportMeansDtoMapper
    {
        /// <summary>
        /// The timestamps are copied as they stand with no conversion, so whatever DateTime kind
        /// the domain values carry reaches the DTO unchanged.
        /// </summary>
        public static IcsActiveBorderTransportMeansDto ToDto(this IIcsActiveBorderTransportMeans domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }
            var dto = new IcsActiveBorderTransportMeansDto()
            {
                IdentificationNumber = domainObject.IdentificationNumber,
                TypeOfIdentification = domainObject.TypeOfIdentification,
                TypeOfMeansOfTransport = domainObject.TypeOfMeansOfTransport,
                Nationality = domainObject.Nationality,
                ModeOfTransport = domainObject.ModeOfTransport,
                ActualDateAndTimeOfDepartureUtc = domainObject.ActualDateAndTimeOfDepartureUtc,
                EstimatedDateAndTimeOfDepartureUtc = domainObject.EstimatedDateAndTimeOfDepartureUtc,
                EstimatedDateAndTimeOfArrivalUtc = domainObject.EstimatedDateAndTimeOfArrivalUtc,
                RoutingCountries = domainObject.RoutingCountries.ToDto()
            };
            return dto;
        }

        public static IIcsActiveBorderTransportMeans ToDomain(this IcsActiveBorderTransportMeansDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }
            // The entity comes from the provider rather than a constructor, so a non-null provider
            // is required once publicDto is non-null. With a null provider this line throws, while
            // a null DTO has already returned above.
            var icsActiveBorderTransportMeans = domainEntitiesProvider.CreateSequoiaEntity<IIcsActiveBorderTransportMeans>();
            icsActiveBorderTransportMeans.IdentificationNumber = publicDto.IdentificationNumber;
            icsActiveBorderTransportMeans.TypeOfIdentification = publicDto.TypeOfIdentification;
            icsActiveBorderTransportMeans.TypeOfMeansOfTransport = publicDto.TypeOfMeansOfTransport;
            icsActiveBorderTransportMeans.Nationality = publicDto.Nationality;
            icsActiveBorderTransportMeans.ModeOfTransport = publicDto.ModeOfTransport;
            icsActiveBorderTransportMeans.ActualDateAndTimeOfDepartureUtc = publicDto.ActualDateAndTimeOfDepartureUtc;
            icsActiveBorderTransportMeans.EstimatedDateAndTimeOfDepartureUtc = publicDto.EstimatedDateAndTimeOfDepartureUtc;
            icsActiveBorderTransportMeans.EstimatedDateAndTimeOfArrivalUtc = publicDto.EstimatedDateAndTimeOfArrivalUtc;
            // The same provider is passed down, so the nested routing-country entities are created
            // from the same source as their parent.
            icsActiveBorderTransportMeans.RoutingCountries = publicDto.RoutingCountries.ToDomain(domainEntitiesProvider);
            return icsActiveBorderTransportMeans;
        }
    }
}
