using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Notification;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Notification
{
    /// <summary>
    /// Provides mapping between the domain entities and the HeliosContract.
    /// </summary>
    public static class Ncts5Response060ControlHeliosDtoMapper
    {
        #region Methods
        /// <summary>
        /// Provides the conversion from the object in the domain space to the HeliosContract.
        /// </summary>
        /// <param name="domainObject">The entity in the domain space.</param>
        /// <returns>The converted entity.</returns>
        public static Ncts5Response060ControlHeliosDto ToHeliosContract(this ICtcResponse060Control domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new Ncts5Response060ControlHeliosDto
            {
                SequenceNumber = domainObject.SequenceNumber,
                Type = domainObject.Type,
                Text = domainObject.Text
            };
        }

        /// <summary>
        /// Provides the conversion from the HeliosContract to the object in the domain space.
        /// </summary>
        /// <param name="publicDto">The HeliosContract contract object.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <returns>The converted entity.</returns>
        public static ICtcResponse060Control ToDomain(this Ncts5Response060ControlHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcResponse060Control>();

            domain.SequenceNumber = publicDto.SequenceNumber;
            domain.Type = publicDto.Type;
            domain.Text = publicDto.Text;

            return domain;
        }
        #endregion
    }
}
