namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Notification
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration;

    /// <summary>
    /// The CTC Response 035 dto mapper.
    /// </summary>
    public static class CtcResponse035DtoMapper
    {
        /// <summary>
        /// To dto method.
        /// </summary>
        /// <param name="domainObject">
        /// The domain object.
        /// </param>
        /// <returns>
        /// A mapped object <see cref="CtcResponse035Dto"/>
        /// </returns>
        public static CtcResponse035Dto ToDto(this ICtcResponse035 domainObject)
        {
            // A null domain object maps to null before either nested mapper runs.
            if (domainObject == null)
            {
                return null;
            }

            // The amount and currency are two separate members copied independently, with no
            // conversion or cross-check in either direction.
            return new CtcResponse035Dto
                       {
                           MovementReferenceNumber = domainObject.MovementReferenceNumber,
                           AcceptanceDateUtc = domainObject.AcceptanceDateUtc,
                           RecoveryNotificationUtc = domainObject.RecoveryNotificationUtc,
                           RecoveryNotification = domainObject.RecoveryNotification,
                           AmountClaimed = domainObject.AmountClaimed,
                           Currency = domainObject.Currency,
                           DepartureCustomsOffice = domainObject.DepartureCustomsOffice,
                           DepartureRecoveryCustomsOffice = domainObject.DepartureRecoveryCustomsOffice,
                           TirHolderIdentificationNumber = domainObject.TirHolderIdentificationNumber,
                           HolderOfTheTransitProcedureAddress = domainObject.HolderOfTheTransitProcedureAddress.ToDto(),
                           Guarantor = domainObject.Guarantor.ToDto()
                       };
        }

        /// <summary>
        /// To domain method.
        /// </summary>
        /// <param name="publicDto">
        /// The public dto.
        /// </param>
        /// <param name="domainEntitiesProvider">
        /// The domain entities provider.
        /// </param>
        /// <returns>
        /// The mapped object <see cref="ICtcResponse035"/>.
        /// </returns>
        public static ICtcResponse035 ToDomain(this CtcResponse035Dto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Returning here before the provider is touched lets a null DTO map to null with any
            // provider.
            if (publicDto == null)
            {
                return null;
            }

            // The provider is needed because the target is an interface and cannot be created with
            // new.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcResponse035>();
            domainObject.MovementReferenceNumber = publicDto.MovementReferenceNumber;
            domainObject.AcceptanceDateUtc = publicDto.AcceptanceDateUtc;
            domainObject.RecoveryNotificationUtc = publicDto.RecoveryNotificationUtc;
            domainObject.RecoveryNotification = publicDto.RecoveryNotification;
            domainObject.AmountClaimed = publicDto.AmountClaimed;
            domainObject.Currency = publicDto.Currency;
            // The departure office and the departure recovery office are distinct members, each
            // assigned from its own counterpart, matching ToDto.
            domainObject.DepartureCustomsOffice = publicDto.DepartureCustomsOffice;
            domainObject.DepartureRecoveryCustomsOffice = publicDto.DepartureRecoveryCustomsOffice;
            domainObject.TirHolderIdentificationNumber = publicDto.TirHolderIdentificationNumber;
            domainObject.HolderOfTheTransitProcedureAddress =
               publicDto.HolderOfTheTransitProcedureAddress.ToDomain(domainEntitiesProvider);
            // The guarantor, like the address above, is converted through its nested mapper with
            // the same provider. No null check guards the call on the DTO's guarantor.
            domainObject.Guarantor = publicDto.Guarantor.ToDomain(domainEntitiesProvider);

            return domainObject;
        }
    }
}
