namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Notification
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration;

    /// <summary>
    /// The CTC Response 019 dto mapper.
    /// </summary>
    public static class CtcResponse019DtoMapper
    {
        /// <summary>
        /// To dto method.
        /// </summary>
        /// <param name="domainObject">
        /// The domain object.
        /// </param>
        /// <returns>
        /// A mapped object <see cref="CtcResponse019Dto"/>
        /// </returns>
        public static CtcResponse019Dto ToDto(this ICtcResponse019 domainObject)
        {
            // A null domain object maps to null before any nested mapper is reached.
            if (domainObject == null)
            {
                return null;
            }

            // Unlike the 004 and 009 mappers, this one carries no local reference number. Five
            // members are assigned and two are converted, and no null check guards either nested
            // ToDto call.
            return new CtcResponse019Dto
                       {
                           MovementReferenceNumber = domainObject.MovementReferenceNumber,
                           NotificationUtc = domainObject.NotificationUtc,
                           NotificationText = domainObject.NotificationText,
                           DepartureCustomsOffice = domainObject.DepartureCustomsOffice,
                           TirHolderIdentificationNumber = domainObject.TirHolderIdentificationNumber,
                           HolderOfTheTransitProcedureAddress =
                               domainObject.HolderOfTheTransitProcedureAddress.ToDto(),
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
        /// The mapped object <see cref="ICtcResponse019"/>.
        /// </returns>
        public static ICtcResponse019 ToDomain(this CtcResponse019Dto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The check comes before the provider is used, so a null DTO returns null even with no
            // provider.
            if (publicDto == null)
            {
                return null;
            }

            // The provider creates the instance because an interface cannot be constructed, and
            // all members are set on it below.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcResponse019>();
            domainObject.MovementReferenceNumber = publicDto.MovementReferenceNumber;
            domainObject.NotificationUtc = publicDto.NotificationUtc;
            domainObject.NotificationText = publicDto.NotificationText;
            domainObject.DepartureCustomsOffice = publicDto.DepartureCustomsOffice;
            domainObject.TirHolderIdentificationNumber = publicDto.TirHolderIdentificationNumber;
            domainObject.HolderOfTheTransitProcedureAddress =
               publicDto.HolderOfTheTransitProcedureAddress.ToDomain(domainEntitiesProvider);
            domainObject.Guarantor = publicDto.Guarantor.ToDomain(domainEntitiesProvider);
            return domainObject;
        }
    }
}
