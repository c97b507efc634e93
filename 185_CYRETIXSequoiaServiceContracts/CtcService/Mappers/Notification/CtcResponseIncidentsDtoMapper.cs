using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Notification {
    public static class CtcResponseIncidentsDtoMapper {
        /// <summary>
        /// CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification.ICtcResponseIncidents -> CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification.CtcResponseIncidentsDto  -> mapper
        /// </summary>
        public static CtcResponseIncidentsDto ToDto(this CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification.ICtcResponseIncidents domainObject) {
            if (domainObject == null) {
                return null;
            }
            return new CtcResponseIncidentsDto {
                SequenceNumber = domainObject.SequenceNumber,
                Code = domainObject.Code,
				Text = domainObject.Text,
				EndorsementUtc = domainObject.EndorsementUtc,
				EndorsementAuthority = domainObject.EndorsementAuthority,
				EndorsementPlace = domainObject.EndorsementPlace,
				EndorsementCountry = domainObject.EndorsementCountry,
				Location = domainObject.Location.ToDto(),
				TransportEquipment = domainObject.TransportEquipment.ToDto(),
				ContainerIndicator = domainObject.ContainerIndicator,
				TransportMeans = domainObject.TransportMeans.ToDto()        
            };
        }

        /// <summary>
        /// CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification.CtcResponseIncidentsDto -> CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification.ICtcResponseIncidents -> mapper
        /// </summary>
        public static CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification.ICtcResponseIncidents ToDomain(this CtcResponseIncidentsDto publicDto, CYRETIX.Sequoia.Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider) {
            if (publicDto == null) {
                return null;
            }
            // The entity is created by the provider before any field is set. Location,
            // TransportEquipment and TransportMeans reuse that provider, so the nested entities
            // they return come from the same source.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification.ICtcResponseIncidents>();
            domainObject.SequenceNumber = publicDto.SequenceNumber;
            domainObject.Code = publicDto.Code;
            domainObject.Text = publicDto.Text;
            domainObject.EndorsementUtc = publicDto.EndorsementUtc;
            domainObject.EndorsementAuthority = publicDto.EndorsementAuthority;
            domainObject.EndorsementPlace = publicDto.EndorsementPlace;
            domainObject.EndorsementCountry = publicDto.EndorsementCountry;
            domainObject.Location = publicDto.Location.ToDomain(domainEntitiesProvider);
            domainObject.TransportEquipment = publicDto.TransportEquipment.ToDomain(domainEntitiesProvider);
            domainObject.ContainerIndicator = publicDto.ContainerIndicator;
            domainObject.TransportMeans = publicDto.TransportMeans.ToDomain(domainEntitiesProvider);        
            return domainObject;
        }
        
    }
}
