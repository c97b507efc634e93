namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Notification
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration;

    /// <summary>
    /// The CTC Response 022 dto mapper.
    /// </summary>
    public static class CtcResponse022DtoMapper
    {
        /// <summary>
        /// To dto method.
        /// </summary>
        /// <param name="domainObject">
        /// The domain object.
        /// </param>
        /// <returns>
        /// A mapped object <see cref="CtcResponse022Dto"/>
        /// </returns>
        public static CtcResponse022Dto ToDto(this ICtcResponse022 domainObject)
        {
            // A null domain object returns null before any nested mapper runs.
            if (domainObject == null)
            {
                return null;
            }

            // The functional errors are converted by their own ToDto rather than assigned, so the
            // DTO holds that mapper's result. No null check guards that call.
            return new CtcResponse022Dto
                       {
                           MovementReferenceNumber = domainObject.MovementReferenceNumber,
                           AmendmentNotificationUtc = domainObject.AmendmentNotificationUtc,
                           DepartureCustomsOffice = domainObject.DepartureCustomsOffice,
                           TirHolderIdentificationNumber = domainObject.TirHolderIdentificationNumber,
                           HolderOfTheTransitProcedureAddress =
                               domainObject.HolderOfTheTransitProcedureAddress.ToDto(),
                           FunctionalErrors = domainObject.FunctionalErrors.ToDto()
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
        /// The mapped object <see cref="ICtcResponse022"/>.
        /// </returns>
        public static ICtcResponse022 ToDomain(this CtcResponse022Dto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // A null DTO returns null before the provider is used, so no provider is needed for
            // that case.
            if (publicDto == null)
            {
                return null;
            }

            // The interface target has to come from the provider. The four plain members follow,
            // then the two nested ones.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcResponse022>();
            domainObject.MovementReferenceNumber = publicDto.MovementReferenceNumber;
            domainObject.AmendmentNotificationUtc = publicDto.AmendmentNotificationUtc;
            domainObject.DepartureCustomsOffice = publicDto.DepartureCustomsOffice;
            domainObject.TirHolderIdentificationNumber = publicDto.TirHolderIdentificationNumber;
            domainObject.HolderOfTheTransitProcedureAddress =
               publicDto.HolderOfTheTransitProcedureAddress.ToDomain(domainEntitiesProvider);
            // The errors are rebuilt with the same provider as the address. Whatever the nested
            // mapper returns for a null value is stored as it is.
            domainObject.FunctionalErrors = publicDto.FunctionalErrors.ToDomain(domainEntitiesProvider);

            return domainObject;
        }
    }
}
