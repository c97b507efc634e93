using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Notification;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Notification
{
    /// <summary>
    /// Provides mapping between the domain entities and the HeliosContract.
    /// </summary>
    public static class Ncts5ResponseIncidentsHeliosDtoMapper
    {
        #region Methods
        /// <summary>
        /// Provides the conversion from the object in the domain space to the HeliosContract.
        /// </summary>
        /// <param name="domainObject">The entity in the domain space.</param>
        /// <returns>The converted entity.</returns>
        public static Ncts5ResponseIncidentsHeliosDto ToHeliosContract(this ICtcResponseIncidents domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new Ncts5ResponseIncidentsHeliosDto
            {
                SequenceNumber = domainObject.SequenceNumber,
                Code = domainObject.Code,
                Text = domainObject.Text,
                EndorsementUtc = domainObject.EndorsementUtc,
                EndorsementAuthority = domainObject.EndorsementAuthority,
                EndorsementPlace = domainObject.EndorsementPlace,
                EndorsementCountry = domainObject.EndorsementCountry,
                Location = domainObject.Location.ToHeliosContract(),
                TransportEquipment = domainObject.TransportEquipment.ToHeliosContract(),
                ContainerIndicator = domainObject.ContainerIndicator,
                TransportMeans = domainObject.TransportMeans.ToHeliosContract()
            };
        }

        /// <summary>
        /// Provides the conversion from the HeliosContract to the object in the domain space.
        /// </summary>
        /// <param name="publicDto">The HeliosContract contract object.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <returns>The converted entity.</returns>
        public static ICtcResponseIncidents ToDomain(this Ncts5ResponseIncidentsHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcResponseIncidents>();

            domain.SequenceNumber = publicDto.SequenceNumber;
            domain.Code = publicDto.Code;
            domain.Text = publicDto.Text;
            domain.EndorsementUtc = publicDto.EndorsementUtc;
            domain.EndorsementAuthority = publicDto.EndorsementAuthority;
            domain.EndorsementPlace = publicDto.EndorsementPlace;
            domain.EndorsementCountry = publicDto.EndorsementCountry;
            domain.Location = publicDto.Location.ToDomain(domainEntitiesProvider);
            domain.TransportEquipment = publicDto.TransportEquipment.ToDomain(domainEntitiesProvider);
            domain.ContainerIndicator = publicDto.ContainerIndicator;
            domain.TransportMeans = publicDto.TransportMeans.ToDomain(domainEntitiesProvider);

            return domain;
        }
        #endregion
    }
}
