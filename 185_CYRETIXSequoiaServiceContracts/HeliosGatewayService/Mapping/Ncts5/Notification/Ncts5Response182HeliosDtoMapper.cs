using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Notification;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Notification
{
    /// <summary>
    /// Provides mapping between the domain entities and the HeliosContract.
    /// </summary>
    public static class Ncts5Response182HeliosDtoMapper
    {
        #region Methods
        /// <summary>
        /// Provides the conversion from the object in the domain space to the HeliosContract.
        /// </summary>
        /// <param name="domainObject">The entity in the domain space.</param>
        /// <returns>The converted entity.</returns>
        public static Ncts5Response182HeliosDto ToHeliosContract(this ICtcResponse182 domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new Ncts5Response182HeliosDto
            {
                MovementReferenceNumber = domainObject.MovementReferenceNumber,
                IncidentUtc = domainObject.IncidentUtc,
                DepartureCustomsOffice = domainObject.DepartureCustomsOffice,
                RegistrationCustomsOffice = domainObject.RegistrationCustomsOffice,
                Incidents = domainObject.Incidents.ToHeliosContract()
            };
        }

        /// <summary>
        /// Provides the conversion from the HeliosContract to the object in the domain space.
        /// </summary>
        /// <param name="publicDto">The HeliosContract contract object.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <returns>The converted entity.</returns>
        public static ICtcResponse182 ToDomain(this Ncts5Response182HeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcResponse182>();

            domain.MovementReferenceNumber = publicDto.MovementReferenceNumber;
            domain.IncidentUtc = publicDto.IncidentUtc;
            domain.DepartureCustomsOffice = publicDto.DepartureCustomsOffice;
            domain.RegistrationCustomsOffice = publicDto.RegistrationCustomsOffice;
            domain.Incidents = publicDto.Incidents.ToDomain(domainEntitiesProvider);

            return domain;
        }
        #endregion
    }
}
