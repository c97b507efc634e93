using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Notification;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Notification
{
    /// <summary>
    /// Provides mapping between the domain entities and the HeliosContract.
    /// </summary>
    public static class Ncts5Response057HeliosDtoMapper
    {
        #region Methods
        /// <summary>
        /// Provides the conversion from the object in the domain space to the HeliosContract.
        /// </summary>
        /// <param name="domainObject">The entity in the domain space.</param>
        /// <returns>The converted entity.</returns>
        public static Ncts5Response057HeliosDto ToHeliosContract(this ICtcResponse057 domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new Ncts5Response057HeliosDto
            {
                MovementReferenceNumber = domainObject.MovementReferenceNumber,
                RejectionType = domainObject.RejectionType,
                RejectionUtc = domainObject.RejectionUtc,
                RejectionCode = domainObject.RejectionCode,
                RejectionReason = domainObject.RejectionReason,
                DestinationCustomsOffice = domainObject.DestinationCustomsOffice,
                DestinationTraderIdentificationNumber = domainObject.DestinationTraderIdentificationNumber,
                Errors = domainObject.Errors.ToHeliosContract()
            };
        }

        /// <summary>
        /// Provides the conversion from the HeliosContract to the object in the domain space.
        /// </summary>
        /// <param name="publicDto">The HeliosContract contract object.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <returns>The converted entity.</returns>
        public static ICtcResponse057 ToDomain(this Ncts5Response057HeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcResponse057>();

            domain.MovementReferenceNumber = publicDto.MovementReferenceNumber;
            domain.RejectionType = publicDto.RejectionType;
            domain.RejectionUtc = publicDto.RejectionUtc;
            domain.RejectionCode = publicDto.RejectionCode;
            domain.RejectionReason = publicDto.RejectionReason;
            domain.DestinationCustomsOffice = publicDto.DestinationCustomsOffice;
            domain.DestinationTraderIdentificationNumber = publicDto.DestinationTraderIdentificationNumber;
            domain.Errors = publicDto.Errors.ToDomain(domainEntitiesProvider);

            return domain;
        }
        #endregion
    }
}
