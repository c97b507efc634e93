using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Arrival;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Arrival
{
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Arrival;
	using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Arrival;

	/// <summary>
	/// Provides mapping functionality for Ctc Arrival
	/// </summary>
	public static class CtcArrivalDtoMapper
    {
        /// <summary>
        /// Maps a ctc domain object into a CtcArrivalDto dto object
        /// </summary>
        /// <param name="domainObject">The current instance of the <see cref="ICtcArrival"/> domain object.</param>
        /// <returns>The CtcArrivalDto dto object equivalent of this instance.</returns>
        public static CtcArrivalDto ToDto(this ICtcArrival domainObject)
        {
            // A null domain object yields a null DTO instead of an exception, so callers mapping
            // an optional arrival need no guard of their own.
            if (domainObject == null)
            {
                return null;
            }
            
            return new CtcArrivalDto
			{
				CtcArrivalId = domainObject.Id,
				DeclarantEori = domainObject.DeclarantEori,
				TraderReference = domainObject.TraderReference,
				MovementReferenceNumber = domainObject.MovementReferenceNumber,
				ArrivalDateTimeUtc = domainObject.ArrivalDateTimeUtc,
				IsSimplified = domainObject.IsSimplified,
				IsIncident = domainObject.IsIncident,
				Authorisations = domainObject.Authorisations.ToDto(),
				DestinationCustomsOffice = domainObject.DestinationCustomsOffice,
				DestinationTraderIdentifier = domainObject.DestinationTraderIdentifier,
				DestinationTraderShortCode = domainObject.DestinationTraderShortCode,
				DestinationTraderName = domainObject.DestinationTraderName,
				DestinationTraderId = domainObject.DestinationTraderId,
				DestinationLanguage = domainObject.DestinationLanguage,
				GoodsLocation = domainObject.GoodsLocation.ToDto(),
				Incidents = domainObject.Incidents.ToDto(),
				MessagesSummary = domainObject.MessagesSummary.ToDto(),
				LatestStatusDescription = domainObject.LatestStatusDescription,
				LatestStatusCode = domainObject.LatestStatusCode,
				LatestStatusTimeUtc = domainObject.LatestStatusTimeUtc,
				CreatedBy = domainObject.CreatedBy,
				CreatedOn = domainObject.CreatedOn,
				ModifiedBy = domainObject.ModifiedBy,
				ModifiedOn = domainObject.ModifiedOn,
			};
        }
        
        /// <summary>
        /// Maps a CtcArrivalDto dto object into ctc domain object
        /// </summary>
        /// <param name="publicDto">The current instance of the <see cref="CtcArrivalDto"/> dto object.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <returns>The ctc domain object equivalent of this instance.</returns>
        public static ICtcArrival ToDomain(this CtcArrivalDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The null check runs before the provider is touched, so a null DTO returns null even
            // when the provider is also null.
            if (publicDto == null)
            {
                return null;
            }

            var ctcArrival = domainEntitiesProvider.CreateSequoiaEntity<ICtcArrival>();
			// CtcArrivalId goes back into Id, mirroring the renaming done in ToDto.
			ctcArrival.Id = publicDto.CtcArrivalId;
			ctcArrival.DeclarantEori = publicDto.DeclarantEori;
			ctcArrival.TraderReference = publicDto.TraderReference;
			ctcArrival.MovementReferenceNumber = publicDto.MovementReferenceNumber;
			ctcArrival.ArrivalDateTimeUtc = publicDto.ArrivalDateTimeUtc;
			ctcArrival.IsSimplified = publicDto.IsSimplified;
			ctcArrival.IsIncident = publicDto.IsIncident;
			// Nested members are built by their own mappers with the same provider; how a null
			// nested value is treated is decided in those mappers, not here.
			ctcArrival.Authorisations = publicDto.Authorisations.ToDomain(domainEntitiesProvider);
			ctcArrival.DestinationCustomsOffice = publicDto.DestinationCustomsOffice;
			ctcArrival.DestinationTraderIdentifier = publicDto.DestinationTraderIdentifier;
			ctcArrival.DestinationTraderShortCode = publicDto.DestinationTraderShortCode;
			ctcArrival.DestinationTraderName = publicDto.DestinationTraderName;
			ctcArrival.DestinationTraderId = publicDto.DestinationTraderId;
			ctcArrival.DestinationLanguage = publicDto.DestinationLanguage;
			ctcArrival.GoodsLocation = publicDto.GoodsLocation.ToDomain(domainEntitiesProvider);
			ctcArrival.Incidents = publicDto.Incidents.ToDomain(domainEntitiesProvider);
			ctcArrival.MessagesSummary = publicDto.MessagesSummary.ToDomain(domainEntitiesProvider);
			ctcArrival.LatestStatusDescription = publicDto.LatestStatusDescription;
			ctcArrival.LatestStatusCode = publicDto.LatestStatusCode;
			ctcArrival.LatestStatusTimeUtc = publicDto.LatestStatusTimeUtc;
			// Audit fields are taken exactly as supplied in the DTO; this mapper does not stamp or
			// regenerate them.
			ctcArrival.CreatedBy = publicDto.CreatedBy;
			ctcArrival.CreatedOn = publicDto.CreatedOn;
			ctcArrival.ModifiedBy = publicDto.ModifiedBy;
			ctcArrival.ModifiedOn = publicDto.ModifiedOn;
            
            // The result is fully populated only after every assignment above has run.
            return ctcArrival;
        }
    }
}
