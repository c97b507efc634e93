using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Arrival;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Arrival
{
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Arrival;
	using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Arrival;

	/// <summary>
	/// Provides mapping functionality for Ctc Incident goods Locations
	/// </summary>
	public static class CtcIncidentGoodsLocationDtoMapper
    {
        /// <summary>
        /// Maps a ctc domain object into a CtcIncidentGoodsLocationDto dto object
        /// </summary>
        /// <param name="domainObject">The current instance of the <see cref="ICtcIncidentGoodsLocation"/> domain object.</param>
        /// <returns>The CtcIncidentGoodsLocationDto dto object equivalent of this instance.</returns>
        public static CtcIncidentGoodsLocationDto ToDto(this ICtcIncidentGoodsLocation domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }
            
            return new CtcIncidentGoodsLocationDto
			{
				IdentificationQualifier = domainObject.IdentificationQualifier,
				UNLocode = domainObject.UNLocode,
				Latitude = domainObject.Latitude,
				Longitude = domainObject.Longitude,
				Eori = domainObject.Eori,
				Name = domainObject.Name,
				AddressStreet = domainObject.AddressStreet,
				AddressPostCode = domainObject.AddressPostCode,
				AddressCity = domainObject.AddressCity,
				Country = domainObject.Country,
			};
        }
        
        /// <summary>
        /// Maps a CtcIncidentGoodsLocationDto dto object into ctc domain object
        /// </summary>
        /// <param name="publicDto">The current instance of the <see cref="CtcIncidentGoodsLocationDto"/> dto object.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <returns>The ctc domain object equivalent of this instance.</returns>
        public static ICtcIncidentGoodsLocation ToDomain(this CtcIncidentGoodsLocationDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            var ctcEndpointGoodsLocation = domainEntitiesProvider.CreateSequoiaEntity<ICtcIncidentGoodsLocation>();
			ctcEndpointGoodsLocation.IdentificationQualifier = publicDto.IdentificationQualifier;
			ctcEndpointGoodsLocation.UNLocode = publicDto.UNLocode;
			ctcEndpointGoodsLocation.Latitude = publicDto.Latitude;
			ctcEndpointGoodsLocation.Longitude = publicDto.Longitude;
			ctcEndpointGoodsLocation.Eori = publicDto.Eori;
			ctcEndpointGoodsLocation.Name = publicDto.Name;
			ctcEndpointGoodsLocation.AddressStreet = publicDto.AddressStreet;
			ctcEndpointGoodsLocation.AddressPostCode = publicDto.AddressPostCode;
			ctcEndpointGoodsLocation.AddressCity = publicDto.AddressCity;
			ctcEndpointGoodsLocation.Country = publicDto.Country;
            
            return ctcEndpointGoodsLocation;
        }
    }
}
