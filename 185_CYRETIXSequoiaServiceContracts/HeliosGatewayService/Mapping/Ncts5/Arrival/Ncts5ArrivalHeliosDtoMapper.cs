namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Arrival
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Arrival;

    public static class Ncts5ArrivalHeliosDtoMapper
    {
        public static Ncts5ArrivalHeliosDto ToHeliosContract(this ICtcArrival domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new Ncts5ArrivalHeliosDto
            {
                DeclarantEori = domainObject.DeclarantEori,
                MovementReferenceNumber = domainObject.MovementReferenceNumber,
                ArrivalDateTimeUtc = domainObject.ArrivalDateTimeUtc,
                IsSimplified = domainObject.IsSimplified,
                IsIncident = domainObject.IsIncident,
                Authorisations = Ncts5ArrivalAuthorisationHeliosDtoListMapper.ToHeliosContract(domainObject.Authorisations),
                DestinationCustomsOffice = domainObject.DestinationCustomsOffice,
                DestinationTraderIdentifier = domainObject.DestinationTraderIdentifier,
                TraderAtDestinationShortCode = domainObject.DestinationTraderShortCode,
                DestinationTraderName = domainObject.DestinationTraderName,
                DestinationLanguage = domainObject.DestinationLanguage,
                GoodsLocation = Ncts5GoodsLocationHeliosDtoMapper.ToHeliosContract(domainObject.GoodsLocation),
                Incidents = Ncts5ArrivalIncidentHeliosDtoListMapper.ToHeliosContract(domainObject.Incidents),
                CreatedBy = domainObject.CreatedBy,
                CreatedOn = domainObject.CreatedOn,
                ModifiedBy = domainObject.ModifiedBy,
                ModifiedOn = domainObject.ModifiedOn
            };
        }

        public static ICtcArrival ToDomain(this Ncts5ArrivalHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcArrival>();

            domainObject.DeclarantEori = publicDto.DeclarantEori;
            domainObject.MovementReferenceNumber = publicDto.MovementReferenceNumber;
            domainObject.ArrivalDateTimeUtc = publicDto.ArrivalDateTimeUtc;
            domainObject.IsSimplified = publicDto.IsSimplified;
            domainObject.IsIncident = publicDto.IsIncident;
            domainObject.Authorisations = Ncts5ArrivalAuthorisationHeliosDtoListMapper.ToDomain(publicDto.Authorisations, domainEntitiesProvider);
            domainObject.DestinationCustomsOffice = publicDto.DestinationCustomsOffice;
            domainObject.DestinationTraderIdentifier = publicDto.DestinationTraderIdentifier;
            domainObject.DestinationTraderShortCode = publicDto.TraderAtDestinationShortCode;
            domainObject.DestinationTraderName = publicDto.DestinationTraderName;
            domainObject.DestinationLanguage = publicDto.DestinationLanguage;
            domainObject.GoodsLocation = Ncts5GoodsLocationHeliosDtoMapper.ToDomain(publicDto.GoodsLocation, domainEntitiesProvider);
            domainObject.Incidents = Ncts5ArrivalIncidentHeliosDtoListMapper.ToDomain(publicDto.Incidents, domainEntitiesProvider);
            // Message summaries and the three latest status values are taken only from the DTO, so
            // a domain object sent out and read back comes back without them.
            domainObject.MessagesSummary = Ncts5MessageSummaryHeliosDtoListMapper.ToDomain(publicDto.MessagesSummary, domainEntitiesProvider);
            domainObject.LatestStatusDescription = publicDto.LatestStatusDescription;
            domainObject.LatestStatusCode = publicDto.LatestStatusCode;
            domainObject.LatestStatusTimeUtc = publicDto.LatestStatusTimeUtc;
            domainObject.CreatedBy = publicDto.CreatedBy;
            domainObject.CreatedOn = publicDto.CreatedOn;
            domainObject.ModifiedBy = publicDto.ModifiedBy;
            domainObject.ModifiedOn = publicDto.ModifiedOn;

            return domainObject;
        }
    }
}
