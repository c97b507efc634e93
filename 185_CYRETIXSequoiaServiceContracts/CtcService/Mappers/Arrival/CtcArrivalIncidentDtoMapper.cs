using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Arrival;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Arrival
{
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Arrival;
	using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Arrival;

	/// <summary>
	/// Provides mapping functionality for Ctc Arrival Incidents
	/// </summary>
	public static class CtcArrivalIncidentDtoMapper
    {
        /// <summary>
        /// Maps a ctc domain object into a CtcArrivalIncidentDto dto object
        /// </summary>
        /// <param name="domainObject">The current instance of the <see cref="ICtcArrivalIncident"/> domain object.</param>
        /// <returns>The CtcArrivalIncidentDto dto object equivalent of this instance.</returns>
        public static CtcArrivalIncidentDto ToDto(this ICtcArrivalIncident domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }
            
            return new CtcArrivalIncidentDto
			{
				SequenceNumber = domainObject.SequenceNumber,
				Code = domainObject.Code,
				Text = domainObject.Text,
				EndorsementDate = domainObject.EndorsementDate,
				EndorsementAuthority = domainObject.EndorsementAuthority,
				EndorsementPlace = domainObject.EndorsementPlace,
				EndorsementCountry = domainObject.EndorsementCountry,
				GoodsLocation = domainObject.GoodsLocation.ToDto(),
				TransportEquipment = domainObject.TransportEquipment.ToDto(),
				Transhipment = domainObject.Transhipment.ToDto(),
			};
        }
        
        /// <summary>
        /// Maps a CtcArrivalIncidentDto dto object into ctc domain object
        /// </summary>
        /// <param name="publicDto">The current instance of the <see cref="CtcArrivalIncidentDto"/> dto object.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <returns>The ctc domain object equivalent of this instance.</returns>
        public static ICtcArrivalIncident ToDomain(this CtcArrivalIncidentDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            var ctcArrivalIncident = domainEntitiesProvider.CreateSequoiaEntity<ICtcArrivalIncident>();
			ctcArrivalIncident.SequenceNumber = publicDto.SequenceNumber;
			ctcArrivalIncident.Code = publicDto.Code;
			ctcArrivalIncident.Text = publicDto.Text;
			ctcArrivalIncident.EndorsementDate = publicDto.EndorsementDate;
			ctcArrivalIncident.EndorsementAuthority = publicDto.EndorsementAuthority;
			ctcArrivalIncident.EndorsementPlace = publicDto.EndorsementPlace;
			ctcArrivalIncident.EndorsementCountry = publicDto.EndorsementCountry;
			ctcArrivalIncident.GoodsLocation = publicDto.GoodsLocation.ToDomain(domainEntitiesProvider);
			ctcArrivalIncident.TransportEquipment = publicDto.TransportEquipment.ToDomain(domainEntitiesProvider);
			ctcArrivalIncident.Transhipment = publicDto.Transhipment.ToDomain(domainEntitiesProvider);
            
            return ctcArrivalIncident;
        }
    }
}
