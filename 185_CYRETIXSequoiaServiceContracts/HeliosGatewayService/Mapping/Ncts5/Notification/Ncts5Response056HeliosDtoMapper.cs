using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Notification;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Notification
{
    /// <summary>
    /// Provides mapping between the domain entities and the HeliosContract.
    /// </summary>
    public static class Ncts5Response056HeliosDtoMapper
    {
        #region Methods
        /// <summary>
        /// Provides the conversion from the object in the domain space to the HeliosContract.
        /// </summary>
        /// <param name="domainObject">The entity in the domain space.</param>
        /// <returns>The converted entity.</returns>
        public static Ncts5Response056HeliosDto ToHeliosContract(this ICtcResponse056 domainObject)
        {
            // A null domain object gives a null DTO instead of an exception, so callers can map an
            // optional response without checking it first.
            if (domainObject == null)
            {
                return null;
            }

            // Nine values are copied as they are, and only HolderOfTheTransitProcedureAddress and
            // Errors are converted. Those two are extension calls, which the language allows on a
            // null receiver, so the overloads themselves decide what a missing address or error
            // list becomes.
            return new Ncts5Response056HeliosDto
            {
                MovementReferenceNumber = domainObject.MovementReferenceNumber,
                LocalReferenceNumber = domainObject.LocalReferenceNumber,
                RejectionType = domainObject.RejectionType,
                RejectionUtc = domainObject.RejectionUtc,
                RejectionCode = domainObject.RejectionCode,
                RejectionReason = domainObject.RejectionReason,
                DepartureCustomsOffice = domainObject.DepartureCustomsOffice,
                TirHolderIdentificationNumber = domainObject.TirHolderIdentificationNumber,
                HolderOfTheTransitProcedureAddress = domainObject.HolderOfTheTransitProcedureAddress.ToHeliosContract(),
                RepresentativeIdentificationNumber = domainObject.RepresentativeIdentificationNumber,
                RepresentativeStatus = domainObject.RepresentativeStatus,
                Errors = domainObject.Errors.ToHeliosContract()
            };
        }

        /// <summary>
        /// Provides the conversion from the HeliosContract to the object in the domain space.
        /// </summary>
        /// <param name="publicDto">The HeliosContract contract object.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <returns>The converted entity.</returns>
        public static ICtcResponse056 ToDomain(this Ncts5Response056HeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // This check runs before the provider is used, so a null DTO returns null without ever
            // creating an entity.
            if (publicDto == null)
            {
                return null;
            }

            // ICtcResponse056 is an interface and cannot be constructed directly, so the provider
            // supplies the concrete instance. The assignments below then fill it in field by
            // field.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcResponse056>();

            domain.MovementReferenceNumber = publicDto.MovementReferenceNumber;
            domain.LocalReferenceNumber = publicDto.LocalReferenceNumber;
            domain.RejectionType = publicDto.RejectionType;
            domain.RejectionUtc = publicDto.RejectionUtc;
            domain.RejectionCode = publicDto.RejectionCode;
            domain.RejectionReason = publicDto.RejectionReason;
            domain.DepartureCustomsOffice = publicDto.DepartureCustomsOffice;
            domain.TirHolderIdentificationNumber = publicDto.TirHolderIdentificationNumber;
            // The same provider is handed to the nested address and error conversions, so those
            // entities are created the same way as the parent.
            domain.HolderOfTheTransitProcedureAddress = publicDto.HolderOfTheTransitProcedureAddress.ToDomain(domainEntitiesProvider);
            domain.RepresentativeIdentificationNumber = publicDto.RepresentativeIdentificationNumber;
            domain.RepresentativeStatus = publicDto.RepresentativeStatus;
            domain.Errors = publicDto.Errors.ToDomain(domainEntitiesProvider);

            return domain;
        }
        #endregion
    }
}
