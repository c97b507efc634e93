using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Notification;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Notification
{
    /// <summary>
    /// Provides mapping between the domain entities and the HeliosContract.
    /// </summary>
    public static class Ncts5Response055InvalidGuaranteeReferenceHeliosDtoMapper
    {
        #region Methods
        /// <summary>
        /// Provides the conversion from the object in the domain space to the HeliosContract.
        /// </summary>
        /// <param name="domainObject">The entity in the domain space.</param>
        /// <returns>The converted entity.</returns>
        public static Ncts5Response055InvalidGuaranteeReferenceHeliosDto ToHeliosContract(this ICtcResponse055InvalidGuaranteeReference domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new Ncts5Response055InvalidGuaranteeReferenceHeliosDto
            {
                SequenceNumber = domainObject.SequenceNumber,
                ReferenceNumber = domainObject.ReferenceNumber,
                InvalidReasonCode = domainObject.InvalidReasonCode,
                InvalidReasonText = domainObject.InvalidReasonText,
                InvalidCodeDescription = domainObject.InvalidCodeDescription
            };
        }

        /// <summary>
        /// Provides the conversion from the HeliosContract to the object in the domain space.
        /// </summary>
        /// <param name="publicDto">The HeliosContract contract object.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <returns>The converted entity.</returns>
        public static ICtcResponse055InvalidGuaranteeReference ToDomain(this Ncts5Response055InvalidGuaranteeReferenceHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcResponse055InvalidGuaranteeReference>();

            domain.SequenceNumber = publicDto.SequenceNumber;
            domain.ReferenceNumber = publicDto.ReferenceNumber;
            domain.InvalidReasonCode = publicDto.InvalidReasonCode;
            domain.InvalidReasonText = publicDto.InvalidReasonText;
            domain.InvalidCodeDescription = publicDto.InvalidCodeDescription;

            return domain;
        }
        #endregion
    }
}
